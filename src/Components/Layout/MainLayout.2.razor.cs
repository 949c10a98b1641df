/*
 * Renders the whole app shell of a wallet front end: a header, the routed page body, a bottom
 * navigation bar, a left side panel, and a long run of Bootstrap modal dialogs and action sheets.
 * These cover accounts, networks, receiving, sending, swapping, tokens, cart checkout,
 * notifications, wallet creation and import, a PIN pad, private-key display and account deletion.
 * BuildRenderTree reads shared state from Setting (user, active account and network, assets, cart,
 * notifications) and from component fields such as step flags, validation messages and disabled
 * flags. User actions come back through event callbacks to handler methods of this partial class,
 * and each handled event re-renders the layout. Bootstrap opens and closes the dialogs in the
 * browser from data attributes, so all of them stay in the tree at once and only their content
 * depends on state.
 */
using VelteVik.Model;
using Microsoft.AspNetCore.Components;

namespace VelteVik.Components.Layout
{
    public partial class MainLayout : LayoutComponentBase
    {
        /// <summary>
        /// The renderer calls this method on every render. It must produce a balanced tree: every
        /// OpenElement needs a matching CloseElement on every path through each if and loop. The
        /// integer passed with each call is a sequence number tied to its place in the code, and
        /// the diff uses it to pair frames between renders. Numbers must therefore be fixed,
        /// increasing along the code and never computed at run time. Inside loops the same numbers
        /// repeat on each pass, which is allowed.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // A single markup frame puts stylesheet and script tags at the start of the output,
            // for toast messages, QR-code drawing, camera QR scanning, a media adapter and Vue.
            // The string is constant, so after the first render the diff finds no change and
            // leaves these nodes alone. Editing the string replaces the whole block at once.
            __builder.AddMarkupContent(0, "<link rel=\"stylesheet\" type=\"text/css\" href=\"https://cdn.jsdelivr.net/npm/toastify-js/src/toastify.min.css\" b-axiwzff9nj>\r\n<script type=\"text/javascript\" src=\"https://cdn.jsdelivr.net/npm/toastify-js\" b-axiwzff9nj></script>\r\n<script src=\"https://cdn.rawgit.com/davidshimjs/qrcodejs/gh-pages/qrcode.min.js\" b-axiwzff9nj></script>\r\n<script type=\"text/javascript\" src=\"https://cdnjs.cloudflare.com/ajax/libs/webrtc-adapter/3.3.3/adapter.min.js\" b-axiwzff9nj></script>\r\n<script type=\"text/javascript\" src=\"https://cdnjs.cloudflare.com/ajax/libs/vue/2.1.10/vue.min.js\" b-axiwzff9nj></script>\r\n<script type=\"text/javascript\" src=\"https://rawgit.com/schmich/instascan-builds/master/instascan.min.js\" b-axiwzff9nj></script>\r\n");
            // The header bar opens here and stays open across the conditional block below. Its
            // CloseElement comes after that block, so the bar is emitted whether or not a user is
            // signed in.
            __builder.OpenElement(1, "div");
            __builder.AddAttribute(2, "class", "appHeader bg-black text-light");
            // Every element gets the bare b-axiwzff9nj attribute. Blazor's scoped CSS only matches
            // elements that carry such an attribute, so an element added without it would not get
            // this layout's scoped styles. Elements inside the markup strings carry it inline for
            // the same reason.
            __builder.AddAttribute(3, "b-axiwzff9nj");
            // The menu button has no C# handler. Bootstrap reads data-bs-toggle and data-bs-target
            // in the browser and shows the element with id sidebarPanel, which is rendered further
            // down. Renaming that id stops the button working, and nothing in C# reports it.
            __builder.AddMarkupContent(4, "<div class=\"left\" b-axiwzff9nj><a class=\"headerButton\" data-bs-toggle=\"modal\" data-bs-target=\"#sidebarPanel\" b-axiwzff9nj><ion-icon name=\"menu-outline\" b-axiwzff9nj></ion-icon></a></div>");
            // All four checks must pass before the account button and the right-hand icons render.
            // accountActive and networksActive are dereferenced inside the block, so their null
            // checks stop rendering from throwing while the data is still missing. A UserID of 0
            // or less counts as signed out. If any check fails, the header shows only the menu
            // button.
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0 && Setting.accountActive != null && Setting.networksActive != null)
            {
                __builder.OpenElement(5, "div");
                __builder.AddAttribute(6, "class", "pageTitle");
                __builder.AddAttribute(7, "b-axiwzff9nj");
                __builder.OpenElement(8, "a");
                __builder.AddAttribute(9, "class", "account-button");
                __builder.AddAttribute(10, "data-bs-toggle", "modal");
                __builder.AddAttribute(11, "data-bs-target", "#ModalBasic");
                // One click does two independent things. Blazor calls ResetAccountForm and then
                // re-renders the layout, and Bootstrap opens the ModalBasic dialog from the data
                // attributes. Neither depends on the other.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(12, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(ResetAccountForm)));
                __builder.AddAttribute(13, "b-axiwzff9nj");
                __builder.OpenElement(14, "span");
                __builder.AddAttribute(15, "class", "text-cut");
                __builder.AddAttribute(16, "b-axiwzff9nj");
                // The literal three dots come before the tail of the active address, so the button
                // shows a shortened address instead of the full string.
                __builder.AddMarkupContent(17, "\r\n                    ...");
                // Substring(Length - 7) keeps the last seven characters. For a 42-character
                // address it starts at index 35 and returns indices 35 to 41. The address must
                // have at least seven characters: a shorter one gives a negative start index, and
                // Substring throws ArgumentOutOfRangeException during rendering.
                __builder.AddContent(18, Setting.accountActive.Address.Substring(Setting.accountActive.Address.Length - 7));
                __builder.AddContent(19, " ");
                // The active network's name follows a single space, so the button reads: three
                // dots, seven address characters, a space, then the network name.
                __builder.AddContent(20, Setting.networksActive.Name);
                __builder.CloseElement();
                __builder.AddMarkupContent(21, "\r\n                <ion-icon name=\"chevron-down-outline\" b-axiwzff9nj></ion-icon>");
                __builder.CloseElement();
                __builder.CloseElement();
                // Whitespace-only markup between elements mirrors the layout's source formatting.
                // It changes no behaviour but does become text nodes in the DOM, which can add
                // small gaps between inline elements.
                __builder.AddMarkupContent(22, "\r\n        ");
                __builder.OpenElement(23, "div");
                __builder.AddAttribute(24, "class", "right");
                __builder.AddAttribute(25, "b-axiwzff9nj");
                // The notification button depends only on IsNotiVisible. The badge inside it has
                // its own test, so a visible button with zero notifications, or none loaded, shows
                // the bell without a number.
                if (this.IsNotiVisible)
                {
                    __builder.OpenElement(26, "a");
                    __builder.AddAttribute(27, "class", "headerButton");
                    __builder.AddAttribute(28, "data-bs-toggle", "modal");
                    // NotificationModel is the id of the notification dialog rendered near the end
                    // of this method. The link opens it through Bootstrap without calling C#, so
                    // the list shows whatever Setting.userNotifications held at the last render.
                    __builder.AddAttribute(29, "data-bs-target", "#NotificationModel");
                    __builder.AddAttribute(30, "b-axiwzff9nj");
                    __builder.AddMarkupContent(31, "<ion-icon class=\"icon\" name=\"notifications-outline\" b-axiwzff9nj></ion-icon>");
                    // A null userNotifications and a Numbers of 0 or less both hide the badge. The
                    // null test comes first and && short-circuits, so Numbers is never read from a
                    // null object.
                    if (Setting.userNotifications != null && Setting.userNotifications.Numbers > 0)
                    {
                        __builder.OpenElement(32, "span");
                        __builder.AddAttribute(33, "class", "badge badge-danger");
                        __builder.AddAttribute(34, "b-axiwzff9nj");
                        // The cast to object picks the AddContent overload that takes an object.
                        // Blazor turns the value into text with its string conversion, so a count
                        // of 3 shows as 3.
                        __builder.AddContent(35, (object)Setting.userNotifications.Numbers);
                        __builder.CloseElement();
                    }
                    __builder.CloseElement();
                }
                // Unlike the bell, the cart button disappears entirely when the cart is empty.
                // userCart must be non-null, Numbers must be above 0 and IsGiftCartVisible must be
                // true. The order of the tests matters: userCart is checked for null before
                // Numbers is read.
                if (Setting.userCart != null && Setting.userCart.Numbers > 0 && this.IsGiftCartVisible)
                {
                    __builder.OpenElement(36, "a");
                    __builder.AddAttribute(37, "class", "headerButton");
                    __builder.AddAttribute(38, "data-bs-toggle", "modal");
                    // CartDetail is the id of the cart dialog rendered further down. It lists
                    // Setting.userCart.products and leads on to the payment confirmation.
                    __builder.AddAttribute(39, "data-bs-target", "#CartDetail");
                    __builder.AddAttribute(40, "b-axiwzff9nj");
                    __builder.AddMarkupContent(41, "<ion-icon class=\"icon\" name=\"cart-outline\" b-axiwzff9nj></ion-icon>\r\n                    ");
                    __builder.OpenElement(42, "span");
                    __builder.AddAttribute(43, "class", "badge badge-danger");
                    // The badge has the id spuserCartNumbers so browser scripts can find it.
                    // Blazor compares each render with its own previous render, not with the live
                    // page. Text changed by a script therefore stays until Numbers itself changes
                    // and the diff writes the new value.
                    __builder.AddAttribute(44, "id", "spuserCartNumbers");
                    __builder.AddAttribute(45, "b-axiwzff9nj");
                    __builder.AddContent(46, (object)Setting.userCart.Numbers);
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                // The buy-history link uses the same IsGiftCartVisible flag as the cart button but
                // not the cart count, so it stays visible when the cart is empty.
                if (this.IsGiftCartVisible)
                {
                    // This link and the P2P history link below use the same document icon and
                    // plain href navigation, which the router handles without a C# handler.
                    __builder.AddMarkupContent(47, "<a href=\"/buyhistory\" class=\"headerButton\" b-axiwzff9nj><ion-icon class=\"icon\" name=\"document-text-outline\" b-axiwzff9nj></ion-icon></a>");
                }
                // IsP2pHisVisible alone decides the P2P history link. It is independent of the
                // gift-cart flag, so the two history links can show in any combination.
                if (this.IsP2pHisVisible)
                {
                    __builder.AddMarkupContent(48, "<a href=\"/p2phistory\" class=\"headerButton\" b-axiwzff9nj><ion-icon class=\"icon\" name=\"document-text-outline\" b-axiwzff9nj></ion-icon></a>");
                }
                // Closes the right-hand icon group. It sits inside the signed-in block because the
                // group was opened there; moving it out would unbalance the tree for signed-out
                // users.
                __builder.CloseElement();
            }
            // Closes the header bar opened at the top. It is outside the conditional, so both the
            // signed-in and signed-out paths end with a balanced header.
            __builder.CloseElement();
            __builder.AddMarkupContent(49, "\r\n");
            __builder.OpenElement(50, "div");
            __builder.AddAttribute(51, "id", "appCapsule");
            __builder.AddAttribute(52, "b-axiwzff9nj");
            // Body is the RenderFragment that LayoutComponentBase receives for the current routed
            // page. It sits inside appCapsule, between the header and the bottom menu. Each page
            // using this layout renders there, while the header, menu and dialogs around it stay
            // mounted across navigation.
            __builder.AddContent(53, this.Body);
            __builder.CloseElement();
            __builder.AddMarkupContent(54, "\r\n");
            // The bottom navigation has five fixed entries. None of them is conditional, so the
            // bar renders the same way whether or not a user is signed in.
            __builder.OpenElement(55, "div");
            __builder.AddAttribute(56, "class", "appBottomMenu");
            __builder.AddAttribute(57, "b-axiwzff9nj");
            __builder.OpenElement(58, "a");
            // The class is built by plain concatenation. If activeHome is empty or null the result
            // is "item " and no highlight applies. If it holds a class name such as active, the
            // result is "item active". The other four entries follow the same scheme, each with
            // its own field.
            __builder.AddAttribute(59, "class", "item " + this.activeHome);
            // Home and Market navigate by href, so the browser and Blazor's router handle them
            // directly. P2P, Browser and Settings below have no href and go through GotoPage with
            // a PageName value instead.
            __builder.AddAttribute(60, "href", "/home");
            __builder.AddAttribute(61, "b-axiwzff9nj");
            __builder.AddMarkupContent(62, "<div class=\"col\" b-axiwzff9nj><ion-icon name=\"home-outline\" b-axiwzff9nj></ion-icon>\r\n            <strong b-axiwzff9nj>Home</strong></div>");
            __builder.CloseElement();
            __builder.AddMarkupContent(63, "\r\n    ");
            __builder.OpenElement(64, "a");
            __builder.AddAttribute(65, "class", "item " + this.activeGift);
            __builder.AddAttribute(66, "href", "/gift");
            __builder.AddAttribute(67, "b-axiwzff9nj");
            __builder.AddMarkupContent(68, "<div class=\"col\" b-axiwzff9nj><ion-icon name=\"basket-outline\" b-axiwzff9nj></ion-icon>\r\n            <strong b-axiwzff9nj>Market</strong></div>");
            __builder.CloseElement();
            __builder.AddMarkupContent(69, "\r\n    ");
            __builder.OpenElement(70, "a");
            __builder.AddAttribute(71, "class", "item " + this.activeP2p);
            // The lambda wraps GotoPage in a parameterless Action; the trailing return has no
            // effect. The callback is created with this component as receiver, so Blazor
            // re-renders the layout after the handler returns. That re-render is what lets a
            // changed active-class field move the highlight.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(72, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.GotoPage(PageName.p2p);
                return;
            }
            )));
            __builder.AddAttribute(73, "b-axiwzff9nj");
            __builder.AddMarkupContent(74, "<div class=\"col\" b-axiwzff9nj><ion-icon name=\"sync-outline\" b-axiwzff9nj></ion-icon>\r\n            <strong b-axiwzff9nj>P2P</strong></div>");
            __builder.CloseElement();
            __builder.AddMarkupContent(75, "\r\n    ");
            __builder.OpenElement(76, "a");
            // The Browser entry reads its highlight from browserActive. The field follows a
            // different naming pattern from activeHome, activeGift, activeP2p and activeSettings,
            // so any code that sets this highlight must use this exact name.
            __builder.AddAttribute(77, "class", "item " + this.browserActive);
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(78, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.GotoPage(PageName.browser);
                return;
            }
            )));
            __builder.AddAttribute(79, "b-axiwzff9nj");
            __builder.AddMarkupContent(80, "<div class=\"col\" b-axiwzff9nj><ion-icon name=\"browsers-outline\" b-axiwzff9nj></ion-icon>\r\n            <strong b-axiwzff9nj>Browser</strong></div>");
            __builder.CloseElement();
            __builder.AddMarkupContent(81, "\r\n    ");
            __builder.OpenElement(82, "a");
            __builder.AddAttribute(83, "class", "item " + this.activeSettings);
            // Settings goes to PageName.setup, the same target as the Settings item in the side
            // panel's Others list, so both entries lead to the same page.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(84, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.GotoPage(PageName.setup);
                return;
            }
            )));
            __builder.AddAttribute(85, "b-axiwzff9nj");
            __builder.AddMarkupContent(86, "<div class=\"col\" b-axiwzff9nj><ion-icon name=\"settings-outline\" b-axiwzff9nj></ion-icon>\r\n            <strong b-axiwzff9nj>Settings</strong></div>");
            __builder.CloseElement();
            // Closes the bottom menu container after the fifth entry. Each entry's anchor was
            // closed right after its own markup.
            __builder.CloseElement();
            __builder.AddMarkupContent(87, "\r\n");
            // The side panel is a Bootstrap modal styled to slide in from the left. tabindex -1
            // lets Bootstrap move focus to the dialog when it opens, without adding it to the
            // keyboard tab order. role dialog marks it for assistive tools.
            __builder.OpenElement(88, "div");
            __builder.AddAttribute(89, "class", "modal fade panelbox panelbox-left");
            __builder.AddAttribute(90, "id", "sidebarPanel");
            __builder.AddAttribute(91, "tabindex", "-1");
            __builder.AddAttribute(92, "role", "dialog");
            __builder.AddAttribute(93, "b-axiwzff9nj");
            __builder.OpenElement(94, "div");
            __builder.AddAttribute(95, "class", "modal-dialog");
            __builder.AddAttribute(96, "role", "document");
            __builder.AddAttribute(97, "b-axiwzff9nj");
            __builder.OpenElement(98, "div");
            __builder.AddAttribute(99, "class", "modal-content modal-content-left");
            __builder.AddAttribute(100, "b-axiwzff9nj");
            __builder.OpenElement(101, "div");
            __builder.AddAttribute(102, "class", "modal-body p-0");
            __builder.AddAttribute(103, "b-axiwzff9nj");
            // The profile box is static markup: a logo image and a close link that dismisses the
            // panel through data-bs-dismiss, with no C# involved.
            __builder.AddMarkupContent(104, "<div class=\"profileBox pt-1 pb-1\" b-axiwzff9nj><div class=\"image-wrapper\" b-axiwzff9nj><img src=\"assets/img/veltevik-white.png\" alt=\"image\" class=\"imaged  w140\" b-axiwzff9nj></div>\r\n                    <a class=\"btn btn-link btn-icon sidebar-close\" data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close-outline\" class=\"white-color\" b-axiwzff9nj></ion-icon></a></div>\r\n                \r\n                \r\n                ");
            __builder.OpenElement(105, "div");
            __builder.AddAttribute(106, "class", "sidebar-balance");
            __builder.AddAttribute(107, "b-axiwzff9nj");
            __builder.AddMarkupContent(108, "<div class=\"listview-title\" b-axiwzff9nj>Wallet</div>\r\n                    ");
            __builder.OpenElement(109, "div");
            __builder.AddAttribute(110, "class", "in");
            __builder.AddAttribute(111, "b-axiwzff9nj");
            // A signed-in user (UserID above 0) gets the balance view; anyone else gets the Create
            // and Import buttons. The two branches use different sequence numbers. When the user
            // signs in, the diff removes one branch and inserts the other instead of patching one
            // into the other.
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0)
            {
                // The balance shows only when assetsActive holds at least one asset. A null or
                // empty list shows a Loading text instead, so the index [0] below is never read
                // from an empty list.
                if (Setting.assetsActive != null && Setting.assetsActive.Count > 0)
                {
                    __builder.OpenElement(112, "h1");
                    __builder.AddAttribute(113, "class", "amount");
                    __builder.AddAttribute(114, "b-axiwzff9nj");
                    // Only the first asset's Amount and Symbol are shown, so the order of
                    // assetsActive decides which asset is the headline balance. The amount uses
                    // its default string conversion, not the five-decimal format of the currency
                    // list.
                    __builder.AddContent(115, (object)Setting.assetsActive[0].Amount);
                    __builder.AddContent(116, " ");
                    __builder.AddContent(117, Setting.assetsActive[0].Symbol);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(118, "\r\n                                ");
                    __builder.OpenElement(119, "div");
                    __builder.AddAttribute(120, "class", "right");
                    __builder.AddAttribute(121, "b-axiwzff9nj");
                    __builder.OpenElement(122, "a");
                    __builder.AddAttribute(123, "class", "btn-right-header");
                    __builder.AddAttribute(124, "data-bs-toggle", "modal");
                    // The arrow link opens depositActionSheet, the currency list, through
                    // Bootstrap. It has no C# handler of its own.
                    __builder.AddAttribute(125, "data-bs-target", "#depositActionSheet");
                    __builder.AddAttribute(126, "b-axiwzff9nj");
                    // The logo strip needs accountActive and its Asset list. If either is null,
                    // the link still renders with only the chevron icon.
                    if (Setting.accountActive != null && Setting.accountActive.Asset != null)
                    {
                        // The loop walks accountActive.Asset, a separate list from the
                        // assetsActive used for the amount above. The logos and the headline
                        // balance can therefore come from different collections.
                        for (int index = 0; index < Setting.accountActive.Asset.Count; ++index)
                        {
                            // At most three logos are drawn. With five assets the loop emits
                            // indices 0, 1 and 2 and breaks at index 3. With two assets it ends
                            // normally after index 1.
                            if (index >= 3)
                            {
                                break;
                            }
                            // Each logo reuses the same sequence numbers on every pass, and there
                            // is no @key. The diff matches these images by position, so a changed
                            // list updates src values in place instead of moving elements.
                            __builder.OpenElement(127, "img");
                            __builder.AddAttribute(128, "src", Setting.accountActive.Asset[index].Logo);
                            __builder.AddAttribute(129, "class", "logocoinH");
                            __builder.AddAttribute(130, "b-axiwzff9nj");
                            __builder.CloseElement();
                        }
                    }
                    __builder.AddMarkupContent(131, "<ion-icon name=\"chevron-forward-outline\" class=\"iconcoin\" b-axiwzff9nj></ion-icon>");
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                else
                {
                    __builder.AddMarkupContent(132, "<div class=\"left\" b-axiwzff9nj><p b-axiwzff9nj>Loading...</p></div>");
                }
            }
            else
            {
                // This Create button is raw markup, so its onclick is browser JavaScript, not a
                // Blazor handler. It closes the side panel, then calls EventListenerPassword for
                // the inputs with ids password1 and password2 in CreateWalletModel, and Bootstrap
                // opens that dialog. Those ids must stay the same as the inputs rendered there.
                __builder.AddMarkupContent(133, "<a class=\"btn btn-outline-warning me-1 mb-1 with-50\" data-bs-toggle=\"modal\" data-bs-target=\"#CreateWalletModel\" onclick=\"CloseModel(\u0027sidebarPanel\u0027);EventListenerPassword(\u0027password1\u0027);EventListenerPassword(\u0027password2\u0027);\" b-axiwzff9nj><ion-icon name=\"add-outline\" b-axiwzff9nj></ion-icon>\r\n                                <span class=\"text-cut\" b-axiwzff9nj>\r\n                                    Create\r\n                                </span></a>\r\n                            ");
                // The Import button mirrors Create but targets ImportWalletModel and its inputs
                // password3 and password4. The same coupling between the script text and the input
                // ids applies.
                __builder.AddMarkupContent(134, "<a class=\"btn btn-outline-warning me-1 mb-1  with-50\" data-bs-toggle=\"modal\" data-bs-target=\"#ImportWalletModel\" onclick=\"CloseModel(\u0027sidebarPanel\u0027);EventListenerPassword(\u0027password3\u0027);EventListenerPassword(\u0027password4\u0027);\" b-axiwzff9nj><ion-icon name=\"arrow-down-outline\" b-axiwzff9nj></ion-icon>\r\n                                <span class=\"text-cut\" b-axiwzff9nj>\r\n                                    Import\r\n                                </span></a>");
            }
            // These two closes end the inner "in" div and the sidebar-balance block. They run on
            // every branch, so the tree stays balanced whether the user saw the balance, Loading,
            // or the Create and Import buttons.
            __builder.CloseElement();
            __builder.CloseElement();
            // The signed-in test repeats here because the action buttons and both menus are only
            // for signed-in users. Signed-out users see the About Us list straight after the
            // Create and Import buttons.
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0)
            {
                __builder.OpenElement(135, "div");
                __builder.AddAttribute(136, "class", "action-group");
                __builder.AddAttribute(137, "b-axiwzff9nj");
                __builder.OpenElement(138, "a");
                __builder.AddAttribute(139, "class", "action-button");
                // Scan calls ScanQRCode directly. The scan icon in the send form uses the same
                // handler, so both start scanning through the same code path.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(140, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(ScanQRCode)));
                __builder.AddAttribute(141, "b-axiwzff9nj");
                // The label text is static markup; only the anchor around it carries the click
                // handler, and clicks on the icon or text bubble up to it.
                __builder.AddMarkupContent(142, "<div class=\"in\" b-axiwzff9nj><div class=\"iconbox\" b-axiwzff9nj><ion-icon name=\"scan-outline\" class=\"close-icon\" b-axiwzff9nj></ion-icon></div>\r\n                                Scan\r\n                            </div>");
                __builder.CloseElement();
                __builder.AddMarkupContent(143, "\r\n                        ");
                __builder.OpenElement(144, "a");
                __builder.AddAttribute(145, "class", "action-button");
                // Receive has no Bootstrap data attributes, so showing receiveActionSheet depends
                // entirely on GenerateQRCode.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(146, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(GenerateQRCode)));
                __builder.AddAttribute(147, "b-axiwzff9nj");
                __builder.AddMarkupContent(148, "<div class=\"in\" b-axiwzff9nj><div class=\"iconbox\" b-axiwzff9nj><ion-icon name=\"qr-code-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                Receive\r\n                            </div>");
                __builder.CloseElement();
                __builder.AddMarkupContent(149, "\r\n                        ");
                __builder.OpenElement(150, "a");
                __builder.AddAttribute(151, "class", "action-button");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(152, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    // Send and Swap call GotoModel with PageName.sendActionSheet and
                    // PageName.exchangeActionSheet, whose names match the ids of the two sheets
                    // rendered below. They have no data-bs-target either, so opening the sheets is
                    // left to GotoModel.
                    this.GotoModel(PageName.sendActionSheet);
                    return;
                }
                )));
                __builder.AddAttribute(153, "b-axiwzff9nj");
                __builder.AddMarkupContent(154, "<div class=\"in\" b-axiwzff9nj><div class=\"iconbox\" b-axiwzff9nj><ion-icon name=\"arrow-forward-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                Send\r\n                            </div>");
                __builder.CloseElement();
                __builder.AddMarkupContent(155, "\r\n                        ");
                __builder.OpenElement(156, "a");
                __builder.AddAttribute(157, "class", "action-button");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(158, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    this.GotoModel(PageName.exchangeActionSheet);
                    return;
                }
                )));
                __builder.AddAttribute(159, "b-axiwzff9nj");
                __builder.AddMarkupContent(160, "<div class=\"in\" b-axiwzff9nj><div class=\"iconbox\" b-axiwzff9nj><ion-icon name=\"swap-horizontal-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                Swap\r\n                            </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(161, "\r\n                    \r\n                    \r\n                    ");
                // The Menu list has seven entries after this title. Each is an anchor that calls
                // GotoPage with its own PageName. None of them closes the side panel with
                // data-bs-dismiss, unlike Log out.
                __builder.AddMarkupContent(162, "<div class=\"listview-title mt-1\" b-axiwzff9nj>Menu</div>\r\n                    ");
                __builder.OpenElement(163, "ul");
                __builder.AddAttribute(164, "class", "listview flush transparent no-line image-listview");
                __builder.AddAttribute(165, "b-axiwzff9nj");
                __builder.OpenElement(166, "li");
                __builder.AddAttribute(167, "b-axiwzff9nj");
                __builder.OpenElement(168, "a");
                __builder.AddAttribute(169, "class", "item");
                // Each closure calls GotoPage with a fixed PageName and then re-renders the
                // layout. The visible labels and the PageName members do not match word for word:
                // the first item goes to myproduct and the third to mining. The code, not the
                // label text, decides where each one leads.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(170, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    this.GotoPage(PageName.myproduct);
                    return;
                }
                )));
                __builder.AddAttribute(171, "b-axiwzff9nj");
                __builder.AddMarkupContent(172, "<div class=\"icon-box bg-warning\" b-axiwzff9nj><ion-icon name=\"gift-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(173, "<div class=\"in\" b-axiwzff9nj>\r\n                                    My Gift\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(174, "\r\n                        ");
                // Each menu entry is an li around one anchor, each opened and closed in pairs. A
                // new entry must add both pairs and use sequence numbers not used elsewhere in
                // this method.
                __builder.OpenElement(175, "li");
                __builder.AddAttribute(176, "b-axiwzff9nj");
                __builder.OpenElement(177, "a");
                __builder.AddAttribute(178, "class", "item");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(179, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    this.GotoPage(PageName.saving);
                    return;
                }
                )));
                __builder.AddAttribute(180, "b-axiwzff9nj");
                __builder.AddMarkupContent(181, "<div class=\"icon-box bg-warning\" b-axiwzff9nj><ion-icon name=\"create-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(182, "<div class=\"in\" b-axiwzff9nj>\r\n                                    Savings\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(183, "\r\n                        ");
                __builder.OpenElement(184, "li");
                __builder.AddAttribute(185, "b-axiwzff9nj");
                __builder.OpenElement(186, "a");
                __builder.AddAttribute(187, "class", "item");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(188, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    this.GotoPage(PageName.mining);
                    return;
                }
                )));
                __builder.AddAttribute(189, "b-axiwzff9nj");
                __builder.AddMarkupContent(190, "<div class=\"icon-box bg-warning\" b-axiwzff9nj><ion-icon name=\"layers-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(191, "<div class=\"in\" b-axiwzff9nj>\r\n                                    ARC Point\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(192, "\r\n                        ");
                __builder.OpenElement(193, "li");
                __builder.AddAttribute(194, "b-axiwzff9nj");
                __builder.OpenElement(195, "a");
                __builder.AddAttribute(196, "class", "item");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(197, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    this.GotoPage(PageName.myref);
                    return;
                }
                )));
                __builder.AddAttribute(198, "b-axiwzff9nj");
                __builder.AddMarkupContent(199, "<div class=\"icon-box bg-warning\" b-axiwzff9nj><ion-icon name=\"share-social-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(200, "<div class=\"in\" b-axiwzff9nj>\r\n                                    Referral\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(201, "\r\n                        ");
                __builder.OpenElement(202, "li");
                __builder.AddAttribute(203, "b-axiwzff9nj");
                __builder.OpenElement(204, "a");
                __builder.AddAttribute(205, "class", "item");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(206, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    // This history entry reaches PageName.buyhistory through GotoPage. The
                    // header's icon reaches "/buyhistory" by href instead, so one path runs a
                    // handler and the other goes straight through the router.
                    this.GotoPage(PageName.buyhistory);
                    return;
                }
                )));
                __builder.AddAttribute(207, "b-axiwzff9nj");
                __builder.AddMarkupContent(208, "<div class=\"icon-box bg-warning\" b-axiwzff9nj><ion-icon name=\"cart-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(209, "<div class=\"in\" b-axiwzff9nj>\r\n                                    Buy Hisroty\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(210, "\r\n                        ");
                __builder.OpenElement(211, "li");
                __builder.AddAttribute(212, "b-axiwzff9nj");
                __builder.OpenElement(213, "a");
                __builder.AddAttribute(214, "class", "item");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(215, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    this.GotoPage(PageName.sendhistory);
                    return;
                }
                )));
                __builder.AddAttribute(216, "b-axiwzff9nj");
                __builder.AddMarkupContent(217, "<div class=\"icon-box bg-warning\" b-axiwzff9nj><ion-icon name=\"paper-plane-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(218, "<div class=\"in\" b-axiwzff9nj>\r\n                                    Send Hisroty\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(219, "\r\n                        ");
                __builder.OpenElement(220, "li");
                __builder.AddAttribute(221, "b-axiwzff9nj");
                __builder.OpenElement(222, "a");
                __builder.AddAttribute(223, "class", "item");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(224, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    // P2P history is reached the same two ways: here through GotoPage with
                    // PageName.p2phistory, and from the header by the "/p2phistory" href.
                    this.GotoPage(PageName.p2phistory);
                    return;
                }
                )));
                __builder.AddAttribute(225, "b-axiwzff9nj");
                __builder.AddMarkupContent(226, "<div class=\"icon-box bg-warning\" b-axiwzff9nj><ion-icon name=\"sync-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(227, "<div class=\"in\" b-axiwzff9nj>\r\n                                    P2P Hisroty\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                // Closes the Menu list after its seventh item.
                __builder.CloseElement();
                __builder.AddMarkupContent(228, "\r\n                    \r\n                    \r\n                    ");
                __builder.AddMarkupContent(229, "<div class=\"listview-title mt-1\" b-axiwzff9nj>Others</div>\r\n                    ");
                __builder.OpenElement(230, "ul");
                __builder.AddAttribute(231, "class", "listview flush transparent no-line image-listview");
                __builder.AddAttribute(232, "b-axiwzff9nj");
                __builder.OpenElement(233, "li");
                __builder.AddAttribute(234, "b-axiwzff9nj");
                __builder.OpenElement(235, "a");
                __builder.AddAttribute(236, "class", "item");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(237, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                    // Settings in the Others list calls GotoPage with PageName.setup, the same
                    // call as the Settings entry of the bottom menu.
                    this.GotoPage(PageName.setup);
                    return;
                }
                )));
                __builder.AddAttribute(238, "b-axiwzff9nj");
                __builder.AddMarkupContent(239, "<div class=\"icon-box bg-primary\" b-axiwzff9nj><ion-icon name=\"settings-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(240, "<div class=\"in\" b-axiwzff9nj>\r\n                                    Settings\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(241, "\r\n\r\n                        ");
                __builder.OpenElement(242, "li");
                __builder.AddAttribute(243, "b-axiwzff9nj");
                __builder.OpenElement(244, "a");
                __builder.AddAttribute(245, "class", "item");
                // Log out combines a Blazor handler with data-bs-dismiss. LogoutWallet runs in C#,
                // and Bootstrap closes the side panel in the browser on the same click, without
                // waiting for the handler.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(246, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.LogoutWallet)));
                __builder.AddAttribute(247, "data-bs-dismiss", "modal");
                __builder.AddAttribute(248, "b-axiwzff9nj");
                __builder.AddMarkupContent(249, "<div class=\"icon-box bg-primary\" b-axiwzff9nj><ion-icon name=\"log-out-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                ");
                __builder.AddMarkupContent(250, "<div class=\"in\" b-axiwzff9nj>\r\n                                    Log out\r\n                                </div>");
                __builder.CloseElement();
                __builder.CloseElement();
                // Closes the Others list. The signed-in block ends right after it.
                __builder.CloseElement();
            }
            // About Us renders for every user, signed in or not. It is static markup with three
            // contact entries, none of them clickable.
            __builder.AddMarkupContent(251, "<div class=\"listview-title mt-1\" b-axiwzff9nj>About Us</div>\r\n                ");
            __builder.AddMarkupContent(252, "<ul class=\"listview image-listview flush transparent no-line\" b-axiwzff9nj><li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><img src=\"/assets/img/fanpage-twitter.png\" alt=\"image\" class=\"image\" b-axiwzff9nj>\r\n                            <div class=\"in\" b-axiwzff9nj><div class=\"white-color\" b-axiwzff9nj>twitter/veltevik</div></div></div></li>\r\n                    <li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><img src=\"/assets/img/fanpage-facebook.png\" alt=\"image\" class=\"image\" b-axiwzff9nj>\r\n                            <div class=\"in\" b-axiwzff9nj><div class=\"white-color\" b-axiwzff9nj>facebook/veltevik</div></div></div></li>\r\n                    <li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><img src=\"/assets/img/fanpage-email.png\" alt=\"image\" class=\"image\" b-axiwzff9nj>\r\n                            <div class=\"in\" b-axiwzff9nj><div class=\"white-color\" b-axiwzff9nj>info@shop.example</div></div></div></li></ul>");
            // Four closes finish the side panel: modal-body, modal-content, modal-dialog and the
            // sidebarPanel container, in that order.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(253, "\r\n");
            // ModalBasic is the account and network picker opened by the header button. It has no
            // static backdrop, so a click outside it or the Escape key closes it.
            __builder.OpenElement(254, "div");
            __builder.AddAttribute(255, "class", "modal fade modalbox");
            __builder.AddAttribute(256, "id", "ModalBasic");
            __builder.AddAttribute(257, "tabindex", "-1");
            __builder.AddAttribute(258, "role", "dialog");
            __builder.AddAttribute(259, "b-axiwzff9nj");
            __builder.OpenElement(260, "div");
            __builder.AddAttribute(261, "class", "modal-dialog");
            __builder.AddAttribute(262, "role", "document");
            __builder.AddAttribute(263, "b-axiwzff9nj");
            __builder.OpenElement(264, "div");
            __builder.AddAttribute(265, "class", "modal-content model-top-0");
            __builder.AddAttribute(266, "b-axiwzff9nj");
            // The back arrow and the close icon both only dismiss the dialog through Bootstrap;
            // neither calls C#.
            __builder.AddMarkupContent(267, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Account</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(268, "div");
            __builder.AddAttribute(269, "class", "modal-body");
            __builder.AddAttribute(270, "b-axiwzff9nj");
            __builder.OpenElement(271, "div");
            __builder.AddAttribute(272, "class", "tab-content mt-2 full-height-60");
            __builder.AddAttribute(273, "b-axiwzff9nj");
            // overview2 is the Account tab pane. It is shown first because it carries show and
            // active; the Network pane, settings2, starts hidden.
            __builder.OpenElement(274, "div");
            __builder.AddAttribute(275, "class", "tab-pane fade show active");
            __builder.AddAttribute(276, "id", "overview2");
            __builder.AddAttribute(277, "role", "tabpanel");
            __builder.AddAttribute(278, "b-axiwzff9nj");
            __builder.OpenElement(279, "div");
            __builder.AddAttribute(280, "class", "input-list");
            __builder.AddAttribute(281, "b-axiwzff9nj");
            // The account list needs a signed-in user and a non-null userAccount. Without them, or
            // with an empty list, the pane shows only the two buttons below.
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0 && Setting.userAccount != null)
            {
                // Each pass reuses sequence numbers 282 to 316, and there is no @key. The diff
                // pairs rows by position, so deleting the second account updates every later row
                // in place instead of removing one row.
                foreach (Account item in Setting.userAccount)
                {
                    __builder.OpenElement(282, "div");
                    __builder.AddAttribute(283, "class", "list_account");
                    __builder.AddAttribute(284, "b-axiwzff9nj");
                    __builder.OpenElement(285, "div");
                    __builder.AddAttribute(286, "class", "form-check");
                    // The closure captures item. In current C# a foreach variable is new on each
                    // pass, so each row's handler gets its own account. Clicking anywhere in the
                    // form-check area calls OnRadioChange, not just clicking the radio.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(287, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                        this.OnRadioChange(item);
                        return;
                    }
                    )));
                    __builder.AddAttribute(288, "b-axiwzff9nj");
                    __builder.OpenElement(289, "input");
                    __builder.AddAttribute(290, "class", "form-check-input");
                    __builder.AddAttribute(291, "type", "radio");
                    // All account radios share the name radioList, so the browser allows only one
                    // checked at a time in this group. The network radios use radioList1, so the
                    // two lists do not uncheck each other.
                    __builder.AddAttribute(292, "name", "radioList");
                    // AccountId is cast to object for the overload that takes an object, and
                    // Blazor writes it as text. The label's for attribute uses the same value, so
                    // clicking the name targets this radio.
                    __builder.AddAttribute(293, "id", (object)item.AccountId);
                    // A bool value for checked gets special handling: true renders the attribute
                    // and false leaves it out. IsItemChecked therefore decides which row appears
                    // selected on each render, whatever the user last clicked.
                    __builder.AddAttribute(294, "checked", this.IsItemChecked(item));
                    __builder.AddAttribute(295, "b-axiwzff9nj");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(296, "\r\n                                            ");
                    __builder.OpenElement(297, "label");
                    __builder.AddAttribute(298, "class", "form-check-label");
                    __builder.AddAttribute(299, "for", (object)item.AccountId);
                    __builder.AddAttribute(300, "b-axiwzff9nj");
                    __builder.AddContent(301, item.Name);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(302, "\r\n                                            ");
                    __builder.OpenElement(303, "p");
                    __builder.AddAttribute(304, "class", "item-account");
                    __builder.AddAttribute(305, "b-axiwzff9nj");
                    // The short form keeps the first seven and last six characters around three
                    // dots. For a 42-character address that is indices 0 to 6, the dots, then
                    // indices 36 to 41: 16 characters in all. The address needs at least seven
                    // characters, or Substring(0, 7) throws while rendering.
                    __builder.AddContent(306, item.Address.Substring(0, 7));
                    __builder.AddContent(307, "...");
                    __builder.AddContent(308, item.Address.Substring(item.Address.Length - 6));
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(309, "\r\n                                        ");
                    __builder.OpenElement(310, "div");
                    __builder.AddAttribute(311, "class", "form-edit");
                    // The edit icon runs EditAccount with this row's account and also opens
                    // EditAccountName through Bootstrap. That dialog draws everything from
                    // updateAccount, so it shows this account only if the handler sets that field.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(312, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                        this.EditAccount(item);
                        return;
                    }
                    )));
                    __builder.AddAttribute(313, "data-bs-toggle", "modal");
                    __builder.AddAttribute(314, "data-bs-target", "#EditAccountName");
                    __builder.AddAttribute(315, "b-axiwzff9nj");
                    __builder.AddMarkupContent(316, "<ion-icon name=\"create\" class=\"icon-edit\" b-axiwzff9nj></ion-icon>");
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
            }
            // Closes the input-list div. It is outside the guard, so the pane stays balanced with
            // or without accounts.
            __builder.CloseElement();
            __builder.AddMarkupContent(317, "\r\n                        ");
            __builder.OpenElement(318, "div");
            __builder.AddAttribute(319, "class", "mt-3");
            __builder.AddAttribute(320, "b-axiwzff9nj");
            __builder.OpenElement(321, "button");
            __builder.AddAttribute(322, "type", "button");
            __builder.AddAttribute(323, "class", "btn btn-text-primary shadowed me-1 mb-1");
            // The Account button calls CreateUserAccount directly, with no confirmation dialog
            // between the click and the handler.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(324, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.CreateUserAccount)));
            __builder.AddAttribute(325, "b-axiwzff9nj");
            __builder.AddMarkupContent(326, "<ion-icon name=\"add-circle-outline\" b-axiwzff9nj></ion-icon>\r\n                                Account\r\n                            ");
            __builder.CloseElement();
            __builder.AddMarkupContent(327, "\r\n                            ");
            __builder.OpenElement(328, "button");
            __builder.AddAttribute(329, "type", "button");
            __builder.AddAttribute(330, "class", "btn btn-text-primary shadowed me-1 mb-1");
            // Import Account runs ImportPage and opens ImportAccountModel on the same click. The
            // private-key form appears in the browser while the re-render after ImportPage is
            // still on its way.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(331, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ImportPage)));
            __builder.AddAttribute(332, "data-bs-toggle", "modal");
            __builder.AddAttribute(333, "data-bs-target", "#ImportAccountModel");
            __builder.AddAttribute(334, "b-axiwzff9nj");
            __builder.AddMarkupContent(335, "<ion-icon name=\"exit\" b-axiwzff9nj></ion-icon>\r\n                                Import Account\r\n                            ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(336, "\r\n                    ");
            // settings2 is the Network tab pane. It is reached only through the tab link rendered
            // after both panes.
            __builder.OpenElement(337, "div");
            __builder.AddAttribute(338, "class", "tab-pane fade");
            __builder.AddAttribute(339, "id", "settings2");
            __builder.AddAttribute(340, "role", "tabpanel");
            __builder.AddAttribute(341, "b-axiwzff9nj");
            __builder.OpenElement(342, "div");
            __builder.AddAttribute(343, "class", "input-list");
            __builder.AddAttribute(344, "b-axiwzff9nj");
            {
                // Networks the user already has come first, each with a radio. Networks from
                // fullNetworks follow, each with an add icon. If either list is null, its rows are
                // skipped.
                if (Setting.userNetworks != null)
                {
                    foreach (Networks item in Setting.userNetworks)
                    {
                        __builder.OpenElement(345, "div");
                        __builder.AddAttribute(346, "class", "list_account");
                        __builder.AddAttribute(347, "b-axiwzff9nj");
                        __builder.OpenElement(348, "div");
                        __builder.AddAttribute(349, "class", "form-check");
                        // As in the account list, the closure gets this pass's network, and
                        // clicking anywhere in the form-check area calls OnRadioNetworksChange.
                        __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(350, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                            this.OnRadioNetworksChange(item);
                            return;
                        }
                        )));
                        __builder.AddAttribute(351, "b-axiwzff9nj");
                        __builder.OpenElement(352, "input");
                        __builder.AddAttribute(353, "class", "form-check-input");
                        __builder.AddAttribute(354, "type", "radio");
                        __builder.AddAttribute(355, "name", "radioList1");
                        // IdNetworks is passed without a cast, which matches the string overload.
                        // It serves as both the radio id and the label's for target.
                        __builder.AddAttribute(356, "id", item.IdNetworks);
                        // IsItemNetworksChecked decides the selected network on each render, with
                        // the same boolean attribute rule as the account radios.
                        __builder.AddAttribute(357, "checked", this.IsItemNetworksChecked(item));
                        __builder.AddAttribute(358, "b-axiwzff9nj");
                        __builder.CloseElement();
                        __builder.AddMarkupContent(359, "\r\n                                            ");
                        __builder.OpenElement(360, "img");
                        __builder.AddAttribute(361, "src", item.Logo);
                        __builder.AddAttribute(362, "class", "network-logo user-logo-network");
                        __builder.AddAttribute(363, "for", item.IdNetworks);
                        __builder.AddAttribute(364, "b-axiwzff9nj");
                        __builder.CloseElement();
                        __builder.AddMarkupContent(365, "\r\n                                            ");
                        __builder.OpenElement(366, "label");
                        __builder.AddAttribute(367, "class", "form-check-label");
                        __builder.AddAttribute(368, "for", item.IdNetworks);
                        __builder.AddAttribute(369, "b-axiwzff9nj");
                        __builder.AddContent(370, item.Name);
                        __builder.CloseElement();
                        __builder.CloseElement();
                        // The delete icon is withheld from two networks by their id text: "1" and
                        // "56" get none, and every other value gets one. The test is ordinal
                        // string equality, so an id such as "01" still shows the icon.
                        if (item.IdNetworks != "1" && item.IdNetworks != "56")
                        {
                            __builder.OpenElement(371, "div");
                            __builder.AddAttribute(372, "class", "form-edit");
                            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(373, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                                // DeleteNetworks receives this pass's network. There is no
                                // confirmation step before the handler runs.
                                this.DeleteNetworks(item);
                                return;
                            }
                            )));
                            __builder.AddAttribute(374, "b-axiwzff9nj");
                            __builder.AddMarkupContent(375, "<ion-icon name=\"trash\" class=\"icon-delete\" b-axiwzff9nj></ion-icon>");
                            __builder.CloseElement();
                        }
                        __builder.CloseElement();
                    }
                }
                if (Setting.fullNetworks != null)
                {
                    // fullNetworks rows have no radio and no handler on the name; only the add
                    // icon acts, passing the row's network to ImportNetworks. Neither loop checks
                    // the other list, so a network in both lists shows once in each section.
                    foreach (Networks item in Setting.fullNetworks)
                    {
                        __builder.OpenElement(376, "div");
                        __builder.AddAttribute(377, "class", "list_account");
                        __builder.AddAttribute(378, "b-axiwzff9nj");
                        __builder.OpenElement(379, "div");
                        __builder.AddAttribute(380, "class", "form-check");
                        __builder.AddAttribute(381, "b-axiwzff9nj");
                        __builder.OpenElement(382, "img");
                        __builder.AddAttribute(383, "src", item.Logo);
                        __builder.AddAttribute(384, "class", "network-logo");
                        __builder.AddAttribute(385, "b-axiwzff9nj");
                        __builder.CloseElement();
                        __builder.AddMarkupContent(386, "\r\n                                            ");
                        __builder.OpenElement(387, "label");
                        __builder.AddAttribute(388, "b-axiwzff9nj");
                        __builder.AddContent(389, item.Name);
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.AddMarkupContent(390, "\r\n                                        ");
                        __builder.OpenElement(391, "div");
                        __builder.AddAttribute(392, "class", "form-edit");
                        __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(393, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                            this.ImportNetworks(item);
                            return;
                        }
                        )));
                        __builder.AddAttribute(394, "b-axiwzff9nj");
                        __builder.AddMarkupContent(395, "<ion-icon name=\"add-circle-outline\" class=\"icon-delete\" b-axiwzff9nj></ion-icon>");
                        __builder.CloseElement();
                        __builder.CloseElement();
                    }
                }
                // Three closes end the input-list, the settings2 pane and the tab-content wrapper.
                // They sit inside the brace block but run unconditionally.
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(396, "\r\n                ");
                // The tab bar comes after the panes in the markup. Its links switch panes in the
                // browser through data-bs-toggle tab and the hrefs #overview2 and #settings2, so
                // changing tabs never reaches C#. Blazor's copies of the pane class attributes
                // don't change, so re-renders leave the browser's tab choice in place.
                __builder.AddMarkupContent(397, "<ul class=\"nav nav-tabs lined\" role=\"tablist\" b-axiwzff9nj><li class=\"nav-item\" b-axiwzff9nj><a class=\"nav-link active\" data-bs-toggle=\"tab\" href=\"#overview2\" role=\"tab\" b-axiwzff9nj>\r\n                            Account\r\n                        </a></li>\r\n                    <li class=\"nav-item\" b-axiwzff9nj><a class=\"nav-link\" data-bs-toggle=\"tab\" href=\"#settings2\" role=\"tab\" b-axiwzff9nj>\r\n                            Network\r\n                        </a></li></ul>");
                // Four closes end modal-body, modal-content, modal-dialog and ModalBasic.
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(398, "\r\n");
                // EditAccountName shows one account, taken from updateAccount: its name, a QR
                // container, the full address, and buttons for the private key and deletion.
                __builder.OpenElement(399, "div");
                __builder.AddAttribute(400, "class", "modal fade modalbox");
                __builder.AddAttribute(401, "id", "EditAccountName");
                __builder.AddAttribute(402, "tabindex", "-1");
                __builder.AddAttribute(403, "role", "dialog");
                __builder.AddAttribute(404, "b-axiwzff9nj");
                __builder.OpenElement(405, "div");
                __builder.AddAttribute(406, "class", "modal-dialog");
                __builder.AddAttribute(407, "role", "document");
                __builder.AddAttribute(408, "b-axiwzff9nj");
                __builder.OpenElement(409, "div");
                __builder.AddAttribute(410, "class", "modal-content model-top-0");
                __builder.AddAttribute(411, "b-axiwzff9nj");
                // The back arrow dismisses this dialog and, through data-bs-toggle and
                // data-bs-target, reopens ModalBasic, so going back returns to the account list.
                // The close icon only dismisses.
                __builder.AddMarkupContent(412, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" data-bs-toggle=\"modal\" data-bs-target=\"#ModalBasic\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Info account</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
                __builder.OpenElement(413, "div");
                __builder.AddAttribute(414, "class", "modal-body");
                __builder.AddAttribute(415, "b-axiwzff9nj");
                __builder.OpenElement(416, "div");
                __builder.AddAttribute(417, "class", "tab-content mt-2");
                __builder.AddAttribute(418, "b-axiwzff9nj");
                __builder.OpenElement(419, "div");
                __builder.AddAttribute(420, "class", "form-group basic");
                __builder.AddAttribute(421, "b-axiwzff9nj");
                __builder.OpenElement(422, "div");
                __builder.AddAttribute(423, "class", "input-wrapper");
                __builder.AddAttribute(424, "b-axiwzff9nj");
                __builder.AddMarkupContent(425, "<label class=\"label\" b-axiwzff9nj>Name</label>\r\n                            ");
                __builder.OpenElement(426, "input");
                __builder.AddAttribute(427, "type", "text");
                __builder.AddAttribute(428, "class", "form-control");
                __builder.AddAttribute(429, "autocomplete", "off");
                __builder.AddAttribute(430, "placeholder", "Account Name");
                // When isDisabledEdit is true the disabled attribute renders; when false it is
                // left out. The name field stays locked for as long as the flag is true.
                __builder.AddAttribute(431, "disabled", this.isDisabledEdit);
                // FormatValue with a null culture formats NameUpdate using the current culture;
                // for a string the text passes through unchanged.
                __builder.AddAttribute(432, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.NameUpdate, null));
                // CreateBinder writes the input's text into NameUpdate on the change event, which
                // fires when the user commits the edit or leaves the field, not on each keystroke.
                // SetUpdatesAttributeName("value") makes the renderer record the browser's new
                // text as the current value, so the next diff does not put the old text back.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(433, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => NameUpdate = __value, NameUpdate, null));
                __builder.SetUpdatesAttributeName("value");
                __builder.AddAttribute(434, "b-axiwzff9nj");
                __builder.CloseElement();
                // Edit controls appear only for an account with a non-empty PrivateKey; for any
                // other account the name can be seen but not changed here. Within that case,
                // isDisabledEdit chooses between the pencil and the check mark.
                if (this.updateAccount != null && !string.IsNullOrEmpty(this.updateAccount.PrivateKey))
                {
                    if (this.isDisabledEdit)
                    {
                        __builder.OpenElement(435, "i");
                        __builder.AddAttribute(436, "class", "btn-update");
                        // The pencil calls EnableEditName. While the field is locked, this is the
                        // only control next to it.
                        __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(437, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.EnableEditName)));
                        __builder.AddAttribute(438, "b-axiwzff9nj");
                        __builder.AddMarkupContent(439, "<ion-icon name=\"create-outline\" b-axiwzff9nj></ion-icon>");
                        __builder.CloseElement();
                    }
                    else
                    {
                        __builder.OpenElement(440, "i");
                        __builder.AddAttribute(441, "class", "btn-update");
                        // Once editing is on, the check mark replaces the pencil and calls
                        // SubmitUpdate. NameUpdate holds whatever the binder last stored from the
                        // field's change event.
                        __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(442, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.SubmitUpdate)));
                        __builder.AddAttribute(443, "b-axiwzff9nj");
                        __builder.AddMarkupContent(444, "<ion-icon name=\"checkmark\" b-axiwzff9nj></ion-icon>");
                        __builder.CloseElement();
                    }
                }
                __builder.CloseElement();
                __builder.AddMarkupContent(445, "\r\n                        ");
                __builder.OpenElement(446, "label");
                __builder.AddAttribute(447, "class", "validation-red");
                __builder.AddAttribute(448, "b-axiwzff9nj");
                // nameUpdateValidate is shown as text. Null or an empty string leaves the red
                // label empty but still present in the layout.
                __builder.AddContent(449, (object)this.nameUpdateValidate);
                __builder.CloseElement();
                __builder.CloseElement();
                // accoutQrCodeContainer is rendered empty; its id is the hook browser code can use
                // to draw into it. This markup is one constant block, so later renders do not
                // clear what is drawn there.
                __builder.AddMarkupContent(450, "\r\n                    <div id=\"accoutQrCodeContainer\" class=\"imaged square w140 qrcode-css\" b-axiwzff9nj></div>\r\n                    ");
                __builder.OpenElement(451, "div");
                __builder.AddAttribute(452, "class", "form-group basic");
                __builder.AddAttribute(453, "b-axiwzff9nj");
                // The address and copy button need updateAccount; without it this group is empty.
                // Unlike the edit controls, they do not require a private key.
                if (this.updateAccount != null)
                {
                    __builder.OpenElement(454, "p");
                    __builder.AddAttribute(455, "class", "full-address");
                    __builder.AddAttribute(456, "b-axiwzff9nj");
                    __builder.AddContent(457, this.updateAccount.Address);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(458, "\r\n                            ");
                    __builder.OpenElement(459, "button");
                    // The lambda reads this.updateAccount when clicked, not when rendered, so it
                    // copies the account selected at that moment. The handler returns a Task,
                    // which Blazor awaits before re-rendering once it completes.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(460, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<System.Threading.Tasks.Task>(() => this.CopyToClipboard(this.updateAccount.Address))));
                    __builder.AddAttribute(461, "class", "btn-copy");
                    __builder.AddAttribute(462, "b-axiwzff9nj");
                    __builder.AddMarkupContent(463, "<ion-icon name=\"copy\" b-axiwzff9nj></ion-icon>");
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.AddMarkupContent(464, "\r\n                    ");
                __builder.OpenElement(465, "button");
                __builder.AddAttribute(466, "type", "button");
                // Show private key calls ShowPrivateKey with no data-bs-target, so moving on to
                // PrivateKeyInfoModel is left to that handler.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(467, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ShowPrivateKey)));
                __builder.AddAttribute(468, "class", "btn btn-warning btn-block btn-lg mb-3");
                __builder.AddAttribute(469, "b-axiwzff9nj");
                __builder.AddContent(470, "Show private key");
                __builder.CloseElement();
                __builder.AddMarkupContent(471, "\r\n                    ");
                __builder.OpenElement(472, "button");
                __builder.AddAttribute(473, "type", "button");
                // Delete account likewise leaves opening DeleteAccountModel to DeleteAccount
                // itself.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(474, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.DeleteAccount)));
                __builder.AddAttribute(475, "class", "btn btn-danger btn-block btn-lg");
                __builder.AddAttribute(476, "b-axiwzff9nj");
                __builder.AddContent(477, "Delete account");
                __builder.CloseElement();
                // Five closes end tab-content, modal-body, modal-content, modal-dialog and
                // EditAccountName.
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(478, "\r\n");
                // CameraModel is static markup with a static backdrop and keyboard closing turned
                // off, so its close link is the only exit. That link calls stopQrScanner through
                // both its onclick and its javascript href before Bootstrap dismisses the dialog.
                // scanner-container and its four overlay divs are fixed hooks for the scanner
                // view.
                __builder.AddMarkupContent(479, "<div class=\"modal fade modalbox\" id=\"CameraModel\" tabindex=\"-1\" role=\"dialog\" data-bs-backdrop=\"static\" data-bs-keyboard=\"false\" b-axiwzff9nj><div class=\"modal-dialog\" role=\"document\" b-axiwzff9nj><div class=\"modal-content padding0-scan\" b-axiwzff9nj><div class=\"modal-body padding0-scan\" b-axiwzff9nj><a href=\"javascript:stopQrScanner();\" onclick=\"stopQrScanner()\" class=\"back-scan\" data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close-outline\" b-axiwzff9nj></ion-icon></a>\r\n                <div id=\"scanner-container\" b-axiwzff9nj><div id=\"qr-overlay1\" b-axiwzff9nj></div>\r\n                    <div id=\"qr-overlay2\" b-axiwzff9nj></div>\r\n                    <div id=\"qr-overlay3\" b-axiwzff9nj></div>\r\n                    <div id=\"qr-overlay4\" b-axiwzff9nj></div></div></div></div></div></div>\r\n");
            // receiveActionSheet uses a static backdrop with keyboard closing off. Clicks outside
            // and the Escape key do not close it; only its close link does.
            __builder.OpenElement(480, "div");
            __builder.AddAttribute(481, "class", "modal fade action-sheet");
            __builder.AddAttribute(482, "id", "receiveActionSheet");
            __builder.AddAttribute(483, "tabindex", "-1");
            __builder.AddAttribute(484, "role", "dialog");
            __builder.AddAttribute(485, "data-bs-backdrop", "static");
            __builder.AddAttribute(486, "data-bs-keyboard", "false");
            __builder.AddAttribute(487, "b-axiwzff9nj");
            __builder.OpenElement(488, "div");
            __builder.AddAttribute(489, "class", "modal-dialog");
            __builder.AddAttribute(490, "role", "document");
            __builder.AddAttribute(491, "b-axiwzff9nj");
            __builder.OpenElement(492, "div");
            __builder.AddAttribute(493, "class", "modal-content");
            __builder.AddAttribute(494, "b-axiwzff9nj");
            __builder.AddMarkupContent(495, "<div class=\"modal-header\" b-axiwzff9nj><h5 class=\"modal-title\" b-axiwzff9nj>Receive Money</h5>\r\n                <a class=\"closeModel\" data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(496, "div");
            __builder.AddAttribute(497, "class", "modal-body");
            __builder.AddAttribute(498, "b-axiwzff9nj");
            __builder.OpenElement(499, "div");
            __builder.AddAttribute(500, "class", "action-sheet-content");
            __builder.AddAttribute(501, "style", "margin:auto;");
            __builder.AddAttribute(502, "b-axiwzff9nj");
            __builder.OpenElement(503, "div");
            __builder.AddAttribute(504, "class", "mt-5 mb-5");
            __builder.AddAttribute(505, "b-axiwzff9nj");
            // qrCodeContainer is an empty constant block whose id browser code can fill. As with
            // the account QR box, later renders leave its contents alone.
            __builder.AddMarkupContent(506, "<div class=\"mb-3\" b-axiwzff9nj><div id=\"qrCodeContainer\" class=\"imaged square w140 qrcode-css\" b-axiwzff9nj></div></div>");
            // The address and copy button need a signed-in user and a non-null accountActive.
            // Otherwise the sheet shows only the empty QR box.
            if (Setting.UserBasicDetail != null && Setting.UserBasicDetail.UserID > 0 && Setting.accountActive != null)
            {
                __builder.OpenElement(507, "p");
                __builder.AddAttribute(508, "class", "full-address");
                __builder.AddAttribute(509, "b-axiwzff9nj");
                __builder.AddContent(510, Setting.accountActive.Address);
                __builder.CloseElement();
                __builder.AddMarkupContent(511, "\r\n                            ");
                __builder.OpenElement(512, "button");
                // The copy handler reads Setting.accountActive at click time, so it copies
                // whichever account is active when clicked, even if the displayed address has not
                // yet re-rendered.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(513, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<System.Threading.Tasks.Task>(() => this.CopyToClipboard(Setting.accountActive.Address))));
                __builder.AddAttribute(514, "class", "btn-copy");
                __builder.AddAttribute(515, "b-axiwzff9nj");
                __builder.AddMarkupContent(516, "<ion-icon name=\"copy\" b-axiwzff9nj></ion-icon>");
                __builder.CloseElement();
            }
            // Six closes end the address container, action-sheet-content, modal-body,
            // modal-content, modal-dialog and receiveActionSheet.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(517, "\r\n");
            // sendActionSheet holds a two-step flow in one dialog. When isSendTokenInput is true
            // it shows the entry form; when false, a read-only confirmation built from the same
            // fields. The static backdrop and disabled keyboard closing leave the close link as
            // the only way to dismiss it.
            __builder.OpenElement(518, "div");
            __builder.AddAttribute(519, "class", "modal fade action-sheet");
            __builder.AddAttribute(520, "id", "sendActionSheet");
            __builder.AddAttribute(521, "tabindex", "-1");
            __builder.AddAttribute(522, "role", "dialog");
            __builder.AddAttribute(523, "data-bs-backdrop", "static");
            __builder.AddAttribute(524, "data-bs-keyboard", "false");
            __builder.AddAttribute(525, "b-axiwzff9nj");
            __builder.OpenElement(526, "div");
            __builder.AddAttribute(527, "class", "modal-dialog");
            __builder.AddAttribute(528, "role", "document");
            __builder.AddAttribute(529, "b-axiwzff9nj");
            __builder.OpenElement(530, "div");
            __builder.AddAttribute(531, "class", "modal-content");
            __builder.AddAttribute(532, "b-axiwzff9nj");
            __builder.OpenElement(533, "div");
            __builder.AddAttribute(534, "class", "modal-header");
            __builder.AddAttribute(535, "b-axiwzff9nj");
            __builder.AddMarkupContent(536, "<h5 class=\"modal-title\" b-axiwzff9nj>Send Token</h5>\r\n                ");
            __builder.OpenElement(537, "a");
            __builder.AddAttribute(538, "class", "closeModel");
            __builder.AddAttribute(539, "data-bs-dismiss", "modal");
            // Closing the sheet dismisses it in the browser and also calls CancelSendAsset, so
            // that handler runs whichever step the user reached.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(540, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.CancelSendAsset)));
            __builder.AddAttribute(541, "b-axiwzff9nj");
            __builder.AddMarkupContent(542, "<ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(543, "\r\n            ");
            __builder.OpenElement(544, "div");
            __builder.AddAttribute(545, "class", "modal-body");
            __builder.AddAttribute(546, "b-axiwzff9nj");
            __builder.OpenElement(547, "div");
            __builder.AddAttribute(548, "class", "action-sheet-content");
            __builder.AddAttribute(549, "b-axiwzff9nj");
            // The two steps are two separate if statements on the same flag, not an if and else. A
            // bool is either true or false, so exactly one of the two blocks renders.
            if (this.isSendTokenInput)
            {
                __builder.OpenElement(550, "div");
                __builder.AddAttribute(551, "class", "form-group basic");
                __builder.AddAttribute(552, "b-axiwzff9nj");
                __builder.OpenElement(553, "div");
                __builder.AddAttribute(554, "class", "input-wrapper");
                __builder.AddAttribute(555, "b-axiwzff9nj");
                __builder.AddMarkupContent(556, "<label class=\"label\" for=\"account2\" b-axiwzff9nj>Asset</label>\r\n                                ");
                __builder.OpenElement(557, "select");
                __builder.AddAttribute(558, "class", "form-control custom-select");
                __builder.AddAttribute(559, "id", "ddlAsset");
                // The select has no bound value. Its change event passes a ChangeEventArgs to
                // UpdateSendToken, and Value is the chosen option's value, the asset Symbol.
                // Blazor never sets the select's value, so the browser shows the first option
                // until the user picks another, and keeps that pick across renders.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(560, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(UpdateSendToken)));
                __builder.AddAttribute(561, "b-axiwzff9nj");
                // Options come from assetsActive. Each reads Name, a dash, Amount and Symbol, so
                // the list also works as a balance view. A null list leaves the select empty.
                if (Setting.assetsActive != null)
                {
                    foreach (Asset item in Setting.assetsActive)
                    {
                        __builder.OpenElement(562, "option");
                        __builder.AddAttribute(563, "value", item.Symbol);
                        __builder.AddAttribute(564, "b-axiwzff9nj");
                        __builder.AddContent(565, item.Name);
                        __builder.AddContent(566, " - ");
                        __builder.AddContent(567, (object)item.Amount);
                        __builder.AddContent(568, " ");
                        __builder.AddContent(569, item.Symbol);
                        __builder.CloseElement();
                    }
                }
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(570, "\r\n                        ");
                __builder.OpenElement(571, "div");
                __builder.AddAttribute(572, "class", "form-group basic");
                __builder.AddAttribute(573, "b-axiwzff9nj");
                __builder.OpenElement(574, "div");
                __builder.AddAttribute(575, "class", "input-wrapper");
                __builder.AddAttribute(576, "b-axiwzff9nj");
                __builder.AddMarkupContent(577, "<label class=\"label\" b-axiwzff9nj>To</label>\r\n                                ");
                __builder.OpenElement(578, "div");
                __builder.AddAttribute(579, "class", "input-group");
                __builder.AddAttribute(580, "b-axiwzff9nj");
                __builder.OpenElement(581, "input");
                __builder.AddAttribute(582, "type", "text");
                __builder.AddAttribute(583, "class", "form-control");
                // txtReceiver is the id browser code can use to reach this field. A value a script
                // writes there reaches SendTokenTo only when a change event fires.
                __builder.AddAttribute(584, "id", "txtReceiver");
                __builder.AddAttribute(585, "placeholder", "Enter or scan address");
                // SendTokenTo is two-way bound: each render writes its value into the field, and a
                // change event writes the field's text back.
                __builder.AddAttribute(586, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(SendTokenTo, null));
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(587, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => SendTokenTo = __value, SendTokenTo, null));
                __builder.SetUpdatesAttributeName("value");
                __builder.AddAttribute(588, "b-axiwzff9nj");
                __builder.CloseElement();
                __builder.AddMarkupContent(589, "\r\n                                    ");
                __builder.OpenElement(590, "span");
                __builder.AddAttribute(591, "class", "input-group-text");
                // The scan icon calls ScanQRCode, the handler shared with the side panel's Scan
                // button.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(592, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ScanQRCode)));
                __builder.AddAttribute(593, "b-axiwzff9nj");
                __builder.AddMarkupContent(594, "<ion-icon name=\"scan-outline\" class=\"close-icon\" b-axiwzff9nj></ion-icon>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(595, "\r\n                                ");
                __builder.OpenElement(596, "label");
                __builder.AddAttribute(597, "class", "validation-red");
                __builder.AddAttribute(598, "b-axiwzff9nj");
                // sendTokenToValidate shows under the address field. Each validation label in this
                // form shows its field's message and is empty when there is none.
                __builder.AddContent(599, (object)sendTokenToValidate);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(600, "\r\n                        ");
                __builder.OpenElement(601, "div");
                __builder.AddAttribute(602, "class", "form-group basic");
                __builder.AddAttribute(603, "b-axiwzff9nj");
                __builder.OpenElement(604, "div");
                __builder.AddAttribute(605, "class", "input-wrapper");
                __builder.AddAttribute(606, "b-axiwzff9nj");
                __builder.AddMarkupContent(607, "<label class=\"label\" b-axiwzff9nj>Amount</label>\r\n                                ");
                __builder.OpenElement(608, "div");
                __builder.AddAttribute(609, "b-axiwzff9nj");
                __builder.OpenElement(610, "input");
                __builder.AddAttribute(611, "type", "text");
                __builder.AddAttribute(612, "class", "form-control");
                __builder.AddAttribute(613, "placeholder", "Enter an amount");
                // SendTokenAmount is bound the same way as the address. FormatValue with a null
                // culture formats it using the current culture.
                __builder.AddAttribute(614, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(SendTokenAmount, null));
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(615, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => SendTokenAmount = __value, SendTokenAmount, null));
                __builder.SetUpdatesAttributeName("value");
                __builder.AddAttribute(616, "b-axiwzff9nj");
                __builder.CloseElement();
                __builder.AddMarkupContent(617, "\r\n                                    ");
                __builder.OpenElement(618, "button");
                __builder.AddAttribute(619, "type", "button");
                __builder.AddAttribute(620, "class", "btn btn-outline-warning max-amount");
                // Max calls SendTokenSetMaxAmount. Any value that handler gives SendTokenAmount
                // reaches the field on the next render, through the bound value.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(621, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.SendTokenSetMaxAmount)));
                __builder.AddAttribute(622, "b-axiwzff9nj");
                __builder.AddContent(623, "Max");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(624, "\r\n                                ");
                __builder.OpenElement(625, "label");
                __builder.AddAttribute(626, "class", "validation-red");
                __builder.AddAttribute(627, "b-axiwzff9nj");
                __builder.AddContent(628, (object)sendTokenAmountValidate);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(629, "\r\n                        ");
                __builder.OpenElement(630, "div");
                __builder.AddAttribute(631, "class", "form-group basic");
                __builder.AddAttribute(632, "b-axiwzff9nj");
                __builder.OpenElement(633, "button");
                __builder.AddAttribute(634, "type", "button");
                __builder.AddAttribute(635, "class", "btn btn-warning btn-block btn-lg");
                // Send calls SendAsset. The confirmation view appears only if that handler sets
                // isSendTokenInput to false; nothing on this button changes the step by itself.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(636, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.SendAsset)));
                __builder.AddAttribute(637, "b-axiwzff9nj");
                __builder.AddMarkupContent(638, "\r\n                                Send\r\n                            ");
                __builder.CloseElement();
                __builder.CloseElement();
            }
            // Confirmation step: every field is read-only and shows the values collected in the
            // form step.
            if (!this.isSendTokenInput)
            {
                __builder.OpenElement(639, "div");
                __builder.AddAttribute(640, "class", "form-group basic");
                __builder.AddAttribute(641, "b-axiwzff9nj");
                __builder.OpenElement(642, "div");
                __builder.AddAttribute(643, "class", "input-wrapper");
                __builder.AddAttribute(644, "b-axiwzff9nj");
                __builder.AddMarkupContent(645, "<label class=\"label\" b-axiwzff9nj>Send to</label>\r\n                                ");
                __builder.OpenElement(646, "div");
                __builder.AddAttribute(647, "class", "input-group mb-2");
                __builder.AddAttribute(648, "b-axiwzff9nj");
                __builder.OpenElement(649, "input");
                __builder.AddAttribute(650, "type", "text");
                __builder.AddAttribute(651, "class", "form-control");
                // AddAttribute with a name and no value adds a boolean attribute set to true, so
                // readonly is present and the field cannot be edited.
                __builder.AddAttribute(652, "readonly");
                // Here SendTokenTo is a plain value with no binder, so the field only displays the
                // address captured in the form step.
                __builder.AddAttribute(653, "value", SendTokenTo);
                __builder.AddAttribute(654, "b-axiwzff9nj");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                // The amount row needs AssetSend for its symbol. When it is null the row is
                // skipped, and the confirmation shows only the address and gas.
                if (AssetSend != null)
                {
                    __builder.OpenElement(655, "div");
                    __builder.AddAttribute(656, "class", "input-wrapper");
                    __builder.AddAttribute(657, "b-axiwzff9nj");
                    __builder.AddMarkupContent(658, "<label class=\"label\" b-axiwzff9nj>Amount</label>\r\n                                    ");
                    __builder.OpenElement(659, "div");
                    __builder.AddAttribute(660, "class", "input-group mb-2");
                    __builder.AddAttribute(661, "b-axiwzff9nj");
                    __builder.OpenElement(662, "input");
                    __builder.AddAttribute(663, "type", "text");
                    __builder.AddAttribute(664, "class", "form-control");
                    __builder.AddAttribute(665, "readonly");
                    // Amount and symbol are joined with a single space: an amount of 0.5 with the
                    // symbol ABC reads 0.5 ABC.
                    __builder.AddAttribute(666, "value", SendTokenAmount + " " + AssetSend.Symbol);
                    __builder.AddAttribute(667, "b-axiwzff9nj");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.OpenElement(668, "div");
                __builder.AddAttribute(669, "class", "input-wrapper");
                __builder.AddAttribute(670, "b-axiwzff9nj");
                __builder.AddMarkupContent(671, "<label class=\"label\" b-axiwzff9nj>Gas (Estimate)</label>\r\n                                ");
                __builder.OpenElement(672, "div");
                __builder.AddAttribute(673, "class", "input-group mb-2");
                __builder.AddAttribute(674, "b-axiwzff9nj");
                __builder.OpenElement(675, "input");
                __builder.AddAttribute(676, "type", "text");
                // txtSendTokenGas gives browser code a handle on the gas field. Blazor writes
                // GasTransfer here only on renders where it changed, so text a script writes stays
                // until then.
                __builder.AddAttribute(677, "id", "txtSendTokenGas");
                __builder.AddAttribute(678, "class", "form-control");
                __builder.AddAttribute(679, "readonly");
                __builder.AddAttribute(680, "value", this.GasTransfer);
                __builder.AddAttribute(681, "b-axiwzff9nj");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                // feesRequired is compared with the empty string, and any other value shows a red
                // alert row with its text. The swap and cart confirmations read the same field, so
                // a message set in one flow also shows in the others until it is cleared.
                if (this.feesRequired != "")
                {
                    __builder.OpenElement(682, "div");
                    __builder.AddAttribute(683, "class", "input-wrapper");
                    __builder.AddAttribute(684, "b-axiwzff9nj");
                    __builder.OpenElement(685, "div");
                    __builder.AddAttribute(686, "class", "row");
                    __builder.AddAttribute(687, "b-axiwzff9nj");
                    __builder.AddMarkupContent(688, "<div class=\"col-1 css-center css-red\" b-axiwzff9nj><ion-icon name=\"alert-circle-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                        ");
                    __builder.OpenElement(689, "div");
                    __builder.AddAttribute(690, "class", "col-11");
                    __builder.AddAttribute(691, "b-axiwzff9nj");
                    __builder.OpenElement(692, "p");
                    __builder.AddAttribute(693, "class", "css-red");
                    __builder.AddAttribute(694, "b-axiwzff9nj");
                    __builder.AddContent(695, (object)this.feesRequired);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.OpenElement(696, "div");
                __builder.AddAttribute(697, "class", "form-group basic");
                __builder.AddAttribute(698, "b-axiwzff9nj");
                __builder.OpenElement(699, "button");
                __builder.AddAttribute(700, "type", "button");
                __builder.AddAttribute(701, "class", "btn btn-secondary bt1");
                // Cancel calls CancelSendAsset, the same handler as the header's close link, but
                // it has no data-bs-dismiss. The sheet stays open, and what it shows next depends
                // on what the handler does to isSendTokenInput.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(702, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.CancelSendAsset)));
                __builder.AddAttribute(703, "b-axiwzff9nj");
                __builder.AddMarkupContent(704, "\r\n                                    Cancel\r\n                                ");
                __builder.CloseElement();
                __builder.AddMarkupContent(705, "\r\n                                ");
                __builder.OpenElement(706, "button");
                __builder.AddAttribute(707, "type", "button");
                __builder.AddAttribute(708, "class", "btn btn-warning w100-bt1");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(709, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ConfirmSendAsset)));
                // While isButtonSendDisabled is true, Confirm is disabled; this blocks repeat
                // clicks only for as long as the flag stays set.
                __builder.AddAttribute(710, "disabled", this.isButtonSendDisabled);
                __builder.AddAttribute(711, "b-axiwzff9nj");
                __builder.AddMarkupContent(712, "\r\n                                    Confirm\r\n                                ");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
            // Five closes end action-sheet-content, modal-body, modal-content, modal-dialog and
            // sendActionSheet.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(713, "\r\n");
            // exchangeActionSheet uses the same two-step pattern as sending, with isSwapTokenInput
            // choosing between the entry form and the confirmation, and the same static backdrop.
            __builder.OpenElement(714, "div");
            __builder.AddAttribute(715, "class", "modal fade action-sheet");
            __builder.AddAttribute(716, "id", "exchangeActionSheet");
            __builder.AddAttribute(717, "tabindex", "-1");
            __builder.AddAttribute(718, "role", "dialog");
            __builder.AddAttribute(719, "data-bs-backdrop", "static");
            __builder.AddAttribute(720, "data-bs-keyboard", "false");
            __builder.AddAttribute(721, "b-axiwzff9nj");
            __builder.OpenElement(722, "div");
            __builder.AddAttribute(723, "class", "modal-dialog");
            __builder.AddAttribute(724, "role", "document");
            __builder.AddAttribute(725, "b-axiwzff9nj");
            __builder.OpenElement(726, "div");
            __builder.AddAttribute(727, "class", "modal-content");
            __builder.AddAttribute(728, "b-axiwzff9nj");
            __builder.OpenElement(729, "div");
            __builder.AddAttribute(730, "class", "modal-header");
            __builder.AddAttribute(731, "b-axiwzff9nj");
            __builder.AddMarkupContent(732, "<h5 class=\"modal-title\" b-axiwzff9nj>Swap</h5>\r\n                ");
            __builder.OpenElement(733, "a");
            __builder.AddAttribute(734, "class", "closeModel");
            __builder.AddAttribute(735, "data-bs-dismiss", "modal");
            // Closing calls CancelSwapAsset as well as dismissing, as the send sheet does.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(736, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.CancelSwapAsset)));
            __builder.AddAttribute(737, "b-axiwzff9nj");
            __builder.AddMarkupContent(738, "<ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(739, "\r\n            ");
            __builder.OpenElement(740, "div");
            __builder.AddAttribute(741, "class", "modal-body");
            __builder.AddAttribute(742, "b-axiwzff9nj");
            __builder.OpenElement(743, "div");
            __builder.AddAttribute(744, "class", "action-sheet-content");
            __builder.AddAttribute(745, "b-axiwzff9nj");
            if (this.isSwapTokenInput)
            {
                __builder.OpenElement(746, "div");
                __builder.AddAttribute(747, "class", "form-group basic");
                __builder.AddAttribute(748, "b-axiwzff9nj");
                __builder.OpenElement(749, "div");
                __builder.AddAttribute(750, "class", "input-wrapper");
                __builder.AddAttribute(751, "b-axiwzff9nj");
                __builder.AddMarkupContent(752, "<label class=\"label\" b-axiwzff9nj>From</label>\r\n                                ");
                __builder.OpenElement(753, "select");
                __builder.AddAttribute(754, "class", "form-control custom-select");
                // From lists the held assets with their amounts. Its change event sends the chosen
                // Symbol to UpdateSwapSell, and the select's value is never set from C#.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(755, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.UpdateSwapSell)));
                __builder.AddAttribute(756, "b-axiwzff9nj");
                if (Setting.assetsActive != null)
                {
                    foreach (Asset item in Setting.assetsActive)
                    {
                        __builder.OpenElement(757, "option");
                        __builder.AddAttribute(758, "value", item.Symbol);
                        __builder.AddAttribute(759, "b-axiwzff9nj");
                        __builder.AddContent(760, item.Name);
                        __builder.AddContent(761, " - ");
                        __builder.AddContent(762, (object)item.Amount);
                        __builder.AddContent(763, " ");
                        __builder.AddContent(764, item.Symbol);
                        __builder.CloseElement();
                    }
                }
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(765, "\r\n                        ");
                __builder.OpenElement(766, "div");
                __builder.AddAttribute(767, "class", "form-group basic");
                __builder.AddAttribute(768, "b-axiwzff9nj");
                __builder.OpenElement(769, "div");
                __builder.AddAttribute(770, "class", "input-wrapper");
                __builder.AddAttribute(771, "b-axiwzff9nj");
                __builder.AddMarkupContent(772, "<label class=\"label\" b-axiwzff9nj>To</label>\r\n                                ");
                __builder.OpenElement(773, "select");
                __builder.AddAttribute(774, "class", "form-control custom-select");
                // To lists the same assetsActive entries without amounts, so the buy side can only
                // pick assets already in the list, including the one chosen under From.
                // UpdateSwapBuy receives the chosen Symbol.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(775, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.UpdateSwapBuy)));
                __builder.AddAttribute(776, "b-axiwzff9nj");
                if (Setting.assetsActive != null)
                {
                    foreach (Asset item in Setting.assetsActive)
                    {
                        __builder.OpenElement(777, "option");
                        __builder.AddAttribute(778, "value", item.Symbol);
                        __builder.AddAttribute(779, "b-axiwzff9nj");
                        __builder.AddContent(780, item.Name);
                        __builder.AddContent(781, " - ");
                        __builder.AddContent(782, item.Symbol);
                        __builder.CloseElement();
                    }
                }
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(783, "\r\n                            ");
                __builder.OpenElement(784, "label");
                __builder.AddAttribute(785, "class", "validation-red");
                __builder.AddAttribute(786, "b-axiwzff9nj");
                // buyContractValidate shows under the To select.
                __builder.AddContent(787, (object)this.buyContractValidate);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(788, "\r\n                        ");
                __builder.OpenElement(789, "div");
                __builder.AddAttribute(790, "class", "form-group basic");
                __builder.AddAttribute(791, "b-axiwzff9nj");
                __builder.OpenElement(792, "div");
                __builder.AddAttribute(793, "class", "input-wrapper");
                __builder.AddAttribute(794, "b-axiwzff9nj");
                __builder.AddMarkupContent(795, "<label class=\"label\" b-axiwzff9nj>Amount</label>\r\n                                ");
                __builder.OpenElement(796, "div");
                __builder.AddAttribute(797, "class", "mb-2");
                __builder.AddAttribute(798, "b-axiwzff9nj");
                __builder.OpenElement(799, "input");
                __builder.AddAttribute(800, "type", "text");
                __builder.AddAttribute(801, "class", "form-control");
                // The amount field has handlers on two events. oninputAmountSwap gets each
                // keystroke's text through oninput, while the binder writes SwapAmount only on
                // change. While the user types, the handler sees the new text in its
                // ChangeEventArgs before SwapAmount holds it.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(802, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.oninputAmountSwap)));
                __builder.AddAttribute(803, "placeholder", "Enter an amount");
                __builder.AddAttribute(804, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.SwapAmount, null));
                __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(805, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => SwapAmount = __value, SwapAmount, null));
                __builder.SetUpdatesAttributeName("value");
                __builder.AddAttribute(806, "b-axiwzff9nj");
                __builder.CloseElement();
                __builder.AddMarkupContent(807, "\r\n                                    ");
                __builder.OpenElement(808, "button");
                __builder.AddAttribute(809, "type", "button");
                __builder.AddAttribute(810, "class", "btn btn-outline-warning max-amount");
                // Max calls SwapTokenSetMaxAmount. Any value that handler gives SwapAmount reaches
                // the field on the next render.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(811, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.SwapTokenSetMaxAmount)));
                __builder.AddAttribute(812, "b-axiwzff9nj");
                __builder.AddContent(813, "Max");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(814, "\r\n                                ");
                __builder.OpenElement(815, "label");
                __builder.AddAttribute(816, "class", "validation-red");
                __builder.AddAttribute(817, "b-axiwzff9nj");
                // swapAmountValidate shows under the amount.
                __builder.AddContent(818, (object)this.swapAmountValidate);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(819, "\r\n                        ");
                __builder.OpenElement(820, "div");
                __builder.AddAttribute(821, "class", "form-group basic");
                __builder.AddAttribute(822, "b-axiwzff9nj");
                __builder.OpenElement(823, "button");
                __builder.AddAttribute(824, "type", "button");
                // The Swap button's disabled flag is IsSwapAsset: true disables the button, false
                // removes the attribute.
                __builder.AddAttribute(825, "disabled", this.IsSwapAsset);
                __builder.AddAttribute(826, "class", "btn btn-warning btn-block btn-lg");
                // SwapAsset runs on click. Moving to the confirmation view depends on that handler
                // setting isSwapTokenInput to false.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(827, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.SwapAsset)));
                __builder.AddAttribute(828, "b-axiwzff9nj");
                __builder.AddMarkupContent(829, "\r\n                                Swap\r\n                            ");
                __builder.CloseElement();
                __builder.CloseElement();
            }
            if (!this.isSwapTokenInput)
            {
                __builder.OpenElement(830, "div");
                __builder.AddAttribute(831, "class", "form-group basic");
                __builder.AddAttribute(832, "b-axiwzff9nj");
                __builder.OpenElement(833, "div");
                __builder.AddAttribute(834, "class", "row");
                __builder.AddAttribute(835, "b-axiwzff9nj");
                __builder.OpenElement(836, "div");
                __builder.AddAttribute(837, "class", "col-6");
                __builder.AddAttribute(838, "b-axiwzff9nj");
                // The From summary needs both AssetSwapSell and a non-null SwapAmount. If either
                // is missing, the left column renders empty but keeps its width.
                if (AssetSwapSell != null && this.SwapAmount != null)
                {
                    __builder.OpenElement(839, "div");
                    __builder.AddAttribute(840, "class", "input-wrapper");
                    __builder.AddAttribute(841, "b-axiwzff9nj");
                    __builder.AddMarkupContent(842, "<label class=\"label\" b-axiwzff9nj>From</label>\r\n                                            ");
                    __builder.OpenElement(843, "div");
                    __builder.AddAttribute(844, "class", "input-group mb-2");
                    __builder.AddAttribute(845, "b-axiwzff9nj");
                    __builder.OpenElement(846, "input");
                    __builder.AddAttribute(847, "type", "text");
                    __builder.AddAttribute(848, "class", "form-control");
                    __builder.AddAttribute(849, "readonly");
                    // SwapAmount and the sell symbol are joined with one space, as in the send
                    // confirmation.
                    __builder.AddAttribute(850, "value", this.SwapAmount + " " + AssetSwapSell.Symbol);
                    __builder.AddAttribute(851, "b-axiwzff9nj");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.AddMarkupContent(852, "\r\n                                ");
                __builder.OpenElement(853, "div");
                __builder.AddAttribute(854, "class", "col-6");
                __builder.AddAttribute(855, "b-axiwzff9nj");
                // The To summary needs AssetSwapBuy and SwapBuyAmount, a buy amount separate from
                // the typed SwapAmount. The field id txtSwapBuy lets browser code reach it.
                if (AssetSwapBuy != null && this.SwapBuyAmount != null)
                {
                    __builder.OpenElement(856, "div");
                    __builder.AddAttribute(857, "class", "input-wrapper");
                    __builder.AddAttribute(858, "b-axiwzff9nj");
                    __builder.AddMarkupContent(859, "<label class=\"label\" b-axiwzff9nj>To</label>\r\n                                            ");
                    __builder.OpenElement(860, "div");
                    __builder.AddAttribute(861, "class", "input-group mb-2");
                    __builder.AddAttribute(862, "b-axiwzff9nj");
                    __builder.OpenElement(863, "input");
                    __builder.AddAttribute(864, "type", "text");
                    __builder.AddAttribute(865, "class", "form-control");
                    __builder.AddAttribute(866, "id", "txtSwapBuy");
                    __builder.AddAttribute(867, "readonly");
                    __builder.AddAttribute(868, "value", this.SwapBuyAmount + " " + AssetSwapBuy.Symbol);
                    __builder.AddAttribute(869, "b-axiwzff9nj");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(870, "\r\n                            ");
                __builder.OpenElement(871, "div");
                __builder.AddAttribute(872, "class", "input-wrapper");
                __builder.AddAttribute(873, "b-axiwzff9nj");
                __builder.AddMarkupContent(874, "<label class=\"label\" b-axiwzff9nj>Gas (Estimate)</label>\r\n                                ");
                __builder.OpenElement(875, "div");
                __builder.AddAttribute(876, "class", "input-group mb-2");
                __builder.AddAttribute(877, "b-axiwzff9nj");
                __builder.OpenElement(878, "input");
                __builder.AddAttribute(879, "type", "text");
                __builder.AddAttribute(880, "class", "form-control");
                __builder.AddAttribute(881, "readonly");
                // Gas shows GasTransfer, the same field as the send and cart confirmations.
                __builder.AddAttribute(882, "value", this.GasTransfer);
                __builder.AddAttribute(883, "b-axiwzff9nj");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                // With a fee message the red alert shows; without one, a neutral note about
                // exchange-rate changes takes its place. Exactly one of the two appears.
                if (this.feesRequired != "")
                {
                    __builder.OpenElement(884, "div");
                    __builder.AddAttribute(885, "class", "input-wrapper");
                    __builder.AddAttribute(886, "b-axiwzff9nj");
                    __builder.OpenElement(887, "div");
                    __builder.AddAttribute(888, "class", "row");
                    __builder.AddAttribute(889, "b-axiwzff9nj");
                    __builder.AddMarkupContent(890, "<div class=\"col-1 css-center css-red\" b-axiwzff9nj><ion-icon name=\"alert-circle-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                        ");
                    __builder.OpenElement(891, "div");
                    __builder.AddAttribute(892, "class", "col-11");
                    __builder.AddAttribute(893, "b-axiwzff9nj");
                    __builder.OpenElement(894, "p");
                    __builder.AddAttribute(895, "class", "css-red");
                    __builder.AddAttribute(896, "b-axiwzff9nj");
                    __builder.AddContent(897, (object)this.feesRequired);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                else
                {
                    // The note is constant markup, so switching between it and the fee alert swaps
                    // whole blocks under different sequence numbers.
                    __builder.AddMarkupContent(898, "<div class=\"input-wrapper\" b-axiwzff9nj><div class=\"row\" b-axiwzff9nj><div class=\"col-1 css-center\" b-axiwzff9nj><ion-icon name=\"alert-circle-outline\" b-axiwzff9nj></ion-icon></div>\r\n                                        <div class=\"col-11\" b-axiwzff9nj><p b-axiwzff9nj>\r\n                                                Please note that due to exchange rate fluctuations, the amount you receive and the estimated amount may vary slightly.\r\n                                            </p></div></div></div>");
                }
                __builder.OpenElement(899, "div");
                __builder.AddAttribute(900, "class", "form-group basic");
                __builder.AddAttribute(901, "b-axiwzff9nj");
                __builder.OpenElement(902, "button");
                __builder.AddAttribute(903, "type", "button");
                __builder.AddAttribute(904, "class", "btn btn-secondary bt1");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(905, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.CancelSwapAsset)));
                __builder.AddAttribute(906, "b-axiwzff9nj");
                __builder.AddMarkupContent(907, "\r\n                                    Cancel\r\n                                ");
                __builder.CloseElement();
                __builder.AddMarkupContent(908, "\r\n                                ");
                __builder.OpenElement(909, "button");
                __builder.AddAttribute(910, "type", "button");
                __builder.AddAttribute(911, "class", "btn btn-warning w100-bt1");
                // Confirm calls ConfirmSwapAsset and is disabled while isButtonSwapDisabled is
                // true.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(912, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ConfirmSwapAsset)));
                __builder.AddAttribute(913, "disabled", this.isButtonSwapDisabled);
                __builder.AddAttribute(914, "b-axiwzff9nj");
                __builder.AddMarkupContent(915, "\r\n                                    Confirm\r\n                                ");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
            // Five closes end the content wrapper, modal-body, modal-content, modal-dialog and the
            // exchange sheet.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(916, "\r\n");
            // depositActionSheet, the currency list, has no static backdrop, so clicking outside
            // it or pressing Escape closes it.
            __builder.OpenElement(917, "div");
            __builder.AddAttribute(918, "class", "modal fade action-sheet");
            __builder.AddAttribute(919, "id", "depositActionSheet");
            __builder.AddAttribute(920, "tabindex", "-1");
            __builder.AddAttribute(921, "role", "dialog");
            __builder.AddAttribute(922, "b-axiwzff9nj");
            __builder.OpenElement(923, "div");
            __builder.AddAttribute(924, "class", "modal-dialog");
            __builder.AddAttribute(925, "role", "document");
            __builder.AddAttribute(926, "b-axiwzff9nj");
            __builder.OpenElement(927, "div");
            __builder.AddAttribute(928, "class", "modal-content");
            __builder.AddAttribute(929, "b-axiwzff9nj");
            // The Add token link opens AddtokenForm through Bootstrap, and that form's close link
            // opens this sheet again.
            __builder.AddMarkupContent(930, "<div class=\"modal-header\" b-axiwzff9nj><h5 class=\"modal-title\" b-axiwzff9nj>Currency</h5>\r\n                <a class=\"link btn-outline-warning addcurrency\" data-bs-toggle=\"modal\" data-bs-target=\"#AddtokenForm\" b-axiwzff9nj>\r\n                    + Add token\r\n                </a></div>\r\n            ");
            __builder.OpenElement(931, "div");
            __builder.AddAttribute(932, "class", "modal-body");
            __builder.AddAttribute(933, "b-axiwzff9nj");
            __builder.OpenElement(934, "div");
            __builder.AddAttribute(935, "class", "action-sheet-content");
            __builder.AddAttribute(936, "b-axiwzff9nj");
            __builder.OpenElement(937, "div");
            __builder.AddAttribute(938, "class", "input-list");
            __builder.AddAttribute(939, "b-axiwzff9nj");
            // Rows come from assetsActive; a null list leaves the sheet empty apart from its
            // header.
            if (Setting.assetsActive != null)
            {
                foreach (Asset item in Setting.assetsActive)
                {
                    __builder.OpenElement(940, "div");
                    __builder.AddAttribute(941, "class", "list_account");
                    __builder.AddAttribute(942, "b-axiwzff9nj");
                    __builder.OpenElement(943, "div");
                    __builder.AddAttribute(944, "class", "form-check");
                    // Clicking a row calls HistoryData with that asset and also dismisses the
                    // sheet. Nothing here targets HistoyTokenModel, so showing the history dialog
                    // is left to HistoryData.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(945, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                        this.HistoryData(item);
                        return;
                    }
                    )));
                    __builder.AddAttribute(946, "data-bs-dismiss", "modal");
                    __builder.AddAttribute(947, "b-axiwzff9nj");
                    __builder.OpenElement(948, "img");
                    __builder.AddAttribute(949, "src", item.Logo);
                    __builder.AddAttribute(950, "class", "network-logo");
                    // onerror is a plain string attribute that the browser runs: if the logo fails
                    // to load, the image switches to the default coin picture.
                    __builder.AddAttribute(951, "onerror", "this.src=\u0027/images/coin/default.png\u0027;");
                    __builder.AddAttribute(952, "b-axiwzff9nj");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(953, "\r\n                                        ");
                    __builder.OpenElement(954, "label");
                    __builder.AddAttribute(955, "b-axiwzff9nj");
                    __builder.AddContent(956, item.Name);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(957, "\r\n                                        ");
                    __builder.OpenElement(958, "p");
                    __builder.AddAttribute(959, "class", "item-account");
                    __builder.AddAttribute(960, "b-axiwzff9nj");
                    // N5 formats the amount with group separators and exactly five decimals in the
                    // current culture. Under en-US, 1234.5 becomes 1,234.50000 and 0.000004 rounds
                    // to 0.00000.
                    __builder.AddContent(961, string.Format("{0:N5}", (object)item.Amount));
                    __builder.AddContent(962, " ");
                    __builder.AddContent(963, item.Symbol);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(964, "\r\n                                    ");
                    __builder.OpenElement(965, "div");
                    __builder.AddAttribute(966, "class", "form-edit");
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(967, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                        // The trash icon sits in a sibling div, not inside the row's form-check
                        // area. Clicking it calls DeleteAssets without triggering HistoryData or
                        // the dismiss.
                        this.DeleteAssets(item);
                        return;
                    }
                    )));
                    __builder.AddAttribute(968, "b-axiwzff9nj");
                    __builder.AddMarkupContent(969, "<ion-icon name=\"trash\" class=\"icon-delete\" b-axiwzff9nj></ion-icon>");
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
            }
            // Six closes end input-list, action-sheet-content, modal-body, modal-content,
            // modal-dialog and depositActionSheet.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(970, "\r\n");
            // AddtokenForm takes a contract address and shows the token's symbol and decimals in
            // read-only fields. Its static backdrop means only its close link dismisses it.
            __builder.OpenElement(971, "div");
            __builder.AddAttribute(972, "class", "modal fade action-sheet");
            __builder.AddAttribute(973, "id", "AddtokenForm");
            __builder.AddAttribute(974, "tabindex", "-1");
            __builder.AddAttribute(975, "role", "dialog");
            __builder.AddAttribute(976, "data-bs-backdrop", "static");
            __builder.AddAttribute(977, "data-bs-keyboard", "false");
            __builder.AddAttribute(978, "b-axiwzff9nj");
            __builder.OpenElement(979, "div");
            __builder.AddAttribute(980, "class", "modal-dialog");
            __builder.AddAttribute(981, "role", "document");
            __builder.AddAttribute(982, "b-axiwzff9nj");
            __builder.OpenElement(983, "div");
            __builder.AddAttribute(984, "class", "modal-content");
            __builder.AddAttribute(985, "b-axiwzff9nj");
            // The close link dismisses this form and reopens depositActionSheet. Its id,
            // btnHideAddTokenForm, lets browser code trigger the same return.
            __builder.AddMarkupContent(986, "<div class=\"modal-header\" b-axiwzff9nj><h5 class=\"modal-title\" b-axiwzff9nj>Add Token</h5>\r\n                <a class=\"closeModel\" data-bs-dismiss=\"modal\" data-bs-toggle=\"modal\" data-bs-target=\"#depositActionSheet\" id=\"btnHideAddTokenForm\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(987, "div");
            __builder.AddAttribute(988, "class", "modal-body");
            __builder.AddAttribute(989, "b-axiwzff9nj");
            __builder.OpenElement(990, "div");
            __builder.AddAttribute(991, "class", "card-body");
            __builder.AddAttribute(992, "b-axiwzff9nj");
            __builder.OpenElement(993, "div");
            __builder.AddAttribute(994, "class", "form-group basic");
            __builder.AddAttribute(995, "b-axiwzff9nj");
            __builder.OpenElement(996, "div");
            __builder.AddAttribute(997, "class", "input-wrapper");
            __builder.AddAttribute(998, "b-axiwzff9nj");
            __builder.AddMarkupContent(999, "<label class=\"label\" for=\"txtContract\" b-axiwzff9nj>Contract address</label>\r\n                            ");
            __builder.OpenElement(1000, "input");
            __builder.AddAttribute(1001, "type", "text");
            __builder.AddAttribute(1002, "class", "form-control");
            __builder.AddAttribute(1003, "id", "txtContract");
            __builder.AddAttribute(1004, "autocomplete", "off");
            // Leaving the address field calls GetTokenInfo. When a text input loses focus,
            // browsers fire change before blur, so the binder has already stored the typed text in
            // contractAddress by the time GetTokenInfo runs.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.FocusEventArgs>(1005, "onblur", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.FocusEventArgs>(this, new System.Action(this.GetTokenInfo)));
            __builder.AddAttribute(1006, "placeholder", "Enter contract address");
            __builder.AddAttribute(1007, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.contractAddress, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1008, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => contractAddress = __value, contractAddress, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1009, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1010, "\r\n                            ");
            __builder.AddMarkupContent(1011, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.AddMarkupContent(1012, "\r\n                        ");
            __builder.OpenElement(1013, "label");
            __builder.AddAttribute(1014, "class", "validation-red");
            __builder.AddAttribute(1015, "b-axiwzff9nj");
            __builder.AddContent(1016, (object)this.contractAddressValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1017, "\r\n                    ");
            __builder.OpenElement(1018, "div");
            __builder.AddAttribute(1019, "class", "form-group basic");
            __builder.AddAttribute(1020, "b-axiwzff9nj");
            __builder.OpenElement(1021, "div");
            __builder.AddAttribute(1022, "class", "input-wrapper");
            __builder.AddAttribute(1023, "b-axiwzff9nj");
            __builder.AddMarkupContent(1024, "<label class=\"label\" for=\"txtSymbol\" b-axiwzff9nj>Symbol</label>\r\n                            ");
            __builder.OpenElement(1025, "input");
            __builder.AddAttribute(1026, "type", "text");
            __builder.AddAttribute(1027, "class", "form-control");
            __builder.AddAttribute(1028, "id", "txtSymbol");
            __builder.AddAttribute(1029, "autocomplete", "off");
            __builder.AddAttribute(1030, "placeholder", "Enter contract address");
            // readonly is given the string "true". With a string value the attribute is present,
            // and HTML treats any present readonly as read-only, so the user cannot type here.
            __builder.AddAttribute(1031, "readonly", "true");
            __builder.AddAttribute(1032, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.contractSymbol, null));
            // Because the field is read-only, the binder gets no user edits in practice; the field
            // shows contractSymbol on each render.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1033, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => contractSymbol = __value, contractSymbol, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1034, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1035, "\r\n                            ");
            __builder.AddMarkupContent(1036, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1037, "\r\n                    ");
            __builder.OpenElement(1038, "div");
            __builder.AddAttribute(1039, "class", "form-group basic");
            __builder.AddAttribute(1040, "b-axiwzff9nj");
            __builder.OpenElement(1041, "div");
            __builder.AddAttribute(1042, "class", "input-wrapper");
            __builder.AddAttribute(1043, "b-axiwzff9nj");
            __builder.AddMarkupContent(1044, "<label class=\"label\" for=\"txtDecimals\" b-axiwzff9nj>Decimal number of token</label>\r\n                            ");
            __builder.OpenElement(1045, "input");
            __builder.AddAttribute(1046, "type", "text");
            __builder.AddAttribute(1047, "class", "form-control");
            __builder.AddAttribute(1048, "id", "txtDecimals");
            __builder.AddAttribute(1049, "autocomplete", "off");
            __builder.AddAttribute(1050, "placeholder", "Enter contract address");
            __builder.AddAttribute(1051, "readonly", "true");
            // Decimals are shown the same way from contractDecimalNumber, read-only and refreshed
            // on each render.
            __builder.AddAttribute(1052, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.contractDecimalNumber, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1053, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => contractDecimalNumber = __value, contractDecimalNumber, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1054, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1055, "\r\n                            ");
            __builder.AddMarkupContent(1056, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1057, "\r\n                    ");
            __builder.OpenElement(1058, "div");
            __builder.AddAttribute(1059, "class", "form-group basic");
            __builder.AddAttribute(1060, "b-axiwzff9nj");
            __builder.OpenElement(1061, "button");
            __builder.AddAttribute(1062, "type", "button");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1063, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.AddContract)));
            __builder.AddAttribute(1064, "class", "btn btn-warning btn-block btn-lg");
            // isDisableAddtoken disables Add Token Now. AddContract runs only if the flag is false
            // at the time of the click.
            __builder.AddAttribute(1065, "disabled", this.isDisableAddtoken);
            __builder.AddAttribute(1066, "b-axiwzff9nj");
            __builder.AddContent(1067, "Add Token Now");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1068, "\r\n");
            // ImportAccountModel takes a private key and an acknowledgement before
            // ImportUserAccount can be clicked. Its static backdrop leaves the close link as the
            // only way out.
            __builder.OpenElement(1069, "div");
            __builder.AddAttribute(1070, "class", "modal fade action-sheet");
            __builder.AddAttribute(1071, "id", "ImportAccountModel");
            __builder.AddAttribute(1072, "tabindex", "-1");
            __builder.AddAttribute(1073, "role", "dialog");
            __builder.AddAttribute(1074, "data-bs-backdrop", "static");
            __builder.AddAttribute(1075, "data-bs-keyboard", "false");
            __builder.AddAttribute(1076, "b-axiwzff9nj");
            __builder.OpenElement(1077, "div");
            __builder.AddAttribute(1078, "class", "modal-dialog");
            __builder.AddAttribute(1079, "role", "document");
            __builder.AddAttribute(1080, "b-axiwzff9nj");
            __builder.OpenElement(1081, "div");
            __builder.AddAttribute(1082, "class", "modal-content");
            __builder.AddAttribute(1083, "b-axiwzff9nj");
            __builder.AddMarkupContent(1084, "<div class=\"modal-header\" b-axiwzff9nj><h5 class=\"modal-title\" b-axiwzff9nj>Import Account</h5>\r\n                <a class=\"closeModel\" data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1085, "div");
            __builder.AddAttribute(1086, "class", "modal-body");
            __builder.AddAttribute(1087, "b-axiwzff9nj");
            __builder.OpenElement(1088, "div");
            __builder.AddAttribute(1089, "class", "card");
            __builder.AddAttribute(1090, "b-axiwzff9nj");
            __builder.OpenElement(1091, "div");
            __builder.AddAttribute(1092, "class", "card-body");
            __builder.AddAttribute(1093, "b-axiwzff9nj");
            __builder.OpenElement(1094, "div");
            __builder.AddAttribute(1095, "class", "form-group basic");
            __builder.AddAttribute(1096, "b-axiwzff9nj");
            __builder.OpenElement(1097, "div");
            __builder.AddAttribute(1098, "class", "input-wrapper");
            __builder.AddAttribute(1099, "b-axiwzff9nj");
            __builder.AddMarkupContent(1100, "<label class=\"label\" for=\"sponsor\" b-axiwzff9nj>Private key</label>\r\n                                ");
            __builder.OpenElement(1101, "textarea");
            __builder.AddAttribute(1102, "id", "textarea4b");
            __builder.AddAttribute(1103, "rows", "2");
            __builder.AddAttribute(1104, "class", "form-control");
            __builder.AddAttribute(1105, "placeholder", "Enter your private key");
            // privateKey is bound on change, so the key text reaches the field once the textarea
            // commits, typically on blur. A handler that runs after that sees the committed text.
            __builder.AddAttribute(1106, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.privateKey, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1107, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => privateKey = __value, privateKey, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1108, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1109, "\r\n                                ");
            __builder.AddMarkupContent(1110, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.AddMarkupContent(1111, "\r\n                            ");
            __builder.OpenElement(1112, "label");
            __builder.AddAttribute(1113, "class", "validation-red");
            __builder.AddAttribute(1114, "b-axiwzff9nj");
            // privateKeyValidate shows beneath the textarea.
            __builder.AddContent(1115, (object)this.privateKeyValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1116, "\r\n                        ");
            __builder.OpenElement(1117, "div");
            __builder.AddAttribute(1118, "class", "form-group basic");
            __builder.AddAttribute(1119, "b-axiwzff9nj");
            __builder.OpenElement(1120, "div");
            __builder.AddAttribute(1121, "class", "form-check");
            // The acknowledgement is a radio inside a clickable div: any click in the area calls
            // ConfirmImportAccount. The radio's checked state follows
            // isCheckedConfirmImportAccount, with true rendering checked and false leaving it out.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1122, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ConfirmImportAccount)));
            __builder.AddAttribute(1123, "b-axiwzff9nj");
            __builder.OpenElement(1124, "input");
            __builder.AddAttribute(1125, "class", "form-check-input accept-opacity");
            __builder.AddAttribute(1126, "type", "radio");
            __builder.AddAttribute(1127, "checked", this.isCheckedConfirmImportAccount);
            __builder.AddAttribute(1128, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1129, "\r\n                                ");
            __builder.AddMarkupContent(1130, "<label class=\"form-check-label accept-opacity\" b-axiwzff9nj><a b-axiwzff9nj>\r\n                                        I understand that the entered account will not be associated with my current recovery phrase and cannot be recovered using the recovery phrase.\r\n                                    </a></label>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1131, "\r\n                        ");
            __builder.OpenElement(1132, "div");
            __builder.AddAttribute(1133, "class", "form-group basic");
            __builder.AddAttribute(1134, "b-axiwzff9nj");
            __builder.OpenElement(1135, "button");
            __builder.AddAttribute(1136, "type", "button");
            __builder.AddAttribute(1137, "class", "btn btn-warning btn-block btn-lg");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1138, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ImportUserAccount)));
            // Import Account stays disabled while isDisabledConfirmImportAccount is true. It is
            // tied to the acknowledgement above only through whatever code sets that flag.
            __builder.AddAttribute(1139, "disabled", this.isDisabledConfirmImportAccount);
            __builder.AddAttribute(1140, "b-axiwzff9nj");
            __builder.AddMarkupContent(1141, "\r\n                                Import Account\r\n                            ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1142, "\r\n");
            // CartDetail lists cart products with quantity controls and leads to CartConfirm for
            // payment. Its static backdrop leaves the header icons as the way out.
            __builder.OpenElement(1143, "div");
            __builder.AddAttribute(1144, "class", "modal fade modalbox");
            __builder.AddAttribute(1145, "id", "CartDetail");
            __builder.AddAttribute(1146, "tabindex", "-1");
            __builder.AddAttribute(1147, "role", "dialog");
            __builder.AddAttribute(1148, "data-bs-backdrop", "static");
            __builder.AddAttribute(1149, "data-bs-keyboard", "false");
            __builder.AddAttribute(1150, "b-axiwzff9nj");
            __builder.OpenElement(1151, "div");
            __builder.AddAttribute(1152, "class", "modal-dialog");
            __builder.AddAttribute(1153, "role", "document");
            __builder.AddAttribute(1154, "b-axiwzff9nj");
            __builder.OpenElement(1155, "div");
            __builder.AddAttribute(1156, "class", "modal-content model-top-0");
            __builder.AddAttribute(1157, "b-axiwzff9nj");
            __builder.AddMarkupContent(1158, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Cart</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1159, "div");
            __builder.AddAttribute(1160, "class", "modal-body transactions");
            __builder.AddAttribute(1161, "style", "padding:0px;");
            __builder.AddAttribute(1162, "b-axiwzff9nj");
            // The list and total render only when userCart exists and Numbers is above 0. An empty
            // cart leaves the body blank.
            if (Setting.userCart != null && Setting.userCart.Numbers > 0)
            {
                __builder.OpenElement(1163, "div");
                __builder.AddAttribute(1164, "class", "tab-content mt-2 full-height-60");
                __builder.AddAttribute(1165, "b-axiwzff9nj");
                // products has its own null check, so a cart with a positive count but a null
                // product list still shows the total and the Payment button, with no rows.
                if (Setting.userCart.products != null)
                {
                    // Rows reuse their sequence numbers on each pass and have no @key, so the diff
                    // updates rows by position when the product list changes.
                    foreach (ProductCart item in Setting.userCart.products)
                    {
                        __builder.OpenElement(1166, "div");
                        __builder.AddAttribute(1167, "class", "item");
                        __builder.AddAttribute(1168, "b-axiwzff9nj");
                        __builder.OpenElement(1169, "div");
                        __builder.AddAttribute(1170, "class", "detail");
                        __builder.AddAttribute(1171, "b-axiwzff9nj");
                        __builder.OpenElement(1172, "img");
                        __builder.AddAttribute(1173, "src", item.Image);
                        __builder.AddAttribute(1174, "alt", "img");
                        __builder.AddAttribute(1175, "class", "image-block imaged w48");
                        __builder.AddAttribute(1176, "b-axiwzff9nj");
                        __builder.CloseElement();
                        __builder.AddMarkupContent(1177, "\r\n                                            ");
                        __builder.OpenElement(1178, "div");
                        __builder.AddAttribute(1179, "b-axiwzff9nj");
                        __builder.OpenElement(1180, "strong");
                        __builder.AddAttribute(1181, "b-axiwzff9nj");
                        __builder.AddContent(1182, item.Name);
                        __builder.CloseElement();
                        __builder.AddMarkupContent(1183, "\r\n                                                ");
                        __builder.OpenElement(1184, "p");
                        __builder.AddAttribute(1185, "b-axiwzff9nj");
                        __builder.AddContent(1186, item.Price);
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.AddMarkupContent(1187, "\r\n                                        ");
                        __builder.OpenElement(1188, "div");
                        __builder.AddAttribute(1189, "class", "right");
                        __builder.AddAttribute(1190, "b-axiwzff9nj");
                        __builder.OpenElement(1191, "div");
                        __builder.AddAttribute(1192, "class", "right-action-form");
                        __builder.AddAttribute(1193, "b-axiwzff9nj");
                        __builder.OpenElement(1194, "button");
                        __builder.AddAttribute(1195, "class", "right-action-btn");
                        __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1196, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                            // Minus, plus and delete each capture this row's product and call
                            // their own handler. The layout then re-renders, so any change the
                            // handler made to Setting.userCart shows in the counts and total.
                            this.MinusNumberProduct(item);
                            return;
                        }
                        )));
                        __builder.AddAttribute(1197, "b-axiwzff9nj");
                        __builder.AddContent(1198, "-");
                        __builder.CloseElement();
                        __builder.AddMarkupContent(1199, "\r\n                                                ");
                        __builder.OpenElement(1200, "input");
                        __builder.AddAttribute(1201, "type", "text");
                        // The quantity box is read-only and shows item.amount; quantities change
                        // only through the buttons next to it.
                        __builder.AddAttribute(1202, "value", (object)item.amount);
                        __builder.AddAttribute(1203, "class", "right-action-input");
                        __builder.AddAttribute(1204, "readonly", "true");
                        __builder.AddAttribute(1205, "b-axiwzff9nj");
                        __builder.CloseElement();
                        __builder.AddMarkupContent(1206, "\r\n                                                ");
                        __builder.OpenElement(1207, "button");
                        __builder.AddAttribute(1208, "class", "right-action-btn");
                        __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1209, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                            this.PlusNumberProduct(item);
                            return;
                        }
                        )));
                        __builder.AddAttribute(1210, "b-axiwzff9nj");
                        __builder.AddContent(1211, "+");
                        __builder.CloseElement();
                        __builder.AddMarkupContent(1212, "\r\n                                                ");
                        __builder.OpenElement(1213, "button");
                        __builder.AddAttribute(1214, "class", "right-action-btn right-action-btn-delete");
                        __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1215, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                            this.DeleteProduct(item);
                            return;
                        }
                        )));
                        __builder.AddAttribute(1216, "b-axiwzff9nj");
                        __builder.AddMarkupContent(1217, "<ion-icon name=\"trash-outline\" b-axiwzff9nj></ion-icon>");
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.CloseElement();
                    }
                }
                __builder.CloseElement();
                __builder.AddMarkupContent(1218, "\r\n                        ");
                __builder.OpenElement(1219, "div");
                __builder.AddAttribute(1220, "class", "cart-confirm-bottom");
                __builder.AddAttribute(1221, "b-axiwzff9nj");
                __builder.OpenElement(1222, "div");
                __builder.AddAttribute(1223, "class", "w-100");
                __builder.AddAttribute(1224, "b-axiwzff9nj");
                __builder.AddMarkupContent(1225, "<div style=\"padding-left:10px;margin:0px;padding-bottom:0px\" b-axiwzff9nj>\r\n                                    Total payment\r\n                                </div>\r\n                                ");
                __builder.OpenElement(1226, "div");
                __builder.AddAttribute(1227, "style", "padding-left:10px;margin:0px;padding-bottom:0px;padding-top:0px;");
                __builder.AddAttribute(1228, "class", "price text-success");
                __builder.AddAttribute(1229, "b-axiwzff9nj");
                // Totals is formatted with N2, two decimals with group separators in the current
                // culture. Under en-US, 1234.5 shows as 1,234.50, followed by USD.
                __builder.AddContent(1230, (object)string.Format("{0:N2}", (object)Setting.userCart.Totals));
                __builder.AddContent(1231, " USD");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(1232, "\r\n                            ");
                __builder.OpenElement(1233, "div");
                __builder.AddAttribute(1234, "class", "cart-action-right");
                __builder.AddAttribute(1235, "b-axiwzff9nj");
                __builder.OpenElement(1236, "button");
                __builder.AddAttribute(1237, "class", "btn btn-warning");
                __builder.AddAttribute(1238, "data-bs-dismiss", "modal");
                __builder.AddAttribute(1239, "data-bs-toggle", "modal");
                __builder.AddAttribute(1240, "data-bs-target", "#CartConfirm");
                // One click on Payment does three things: PaymentPage runs in C#, and Bootstrap
                // dismisses CartDetail and opens CartConfirm.
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1241, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.PaymentPage)));
                __builder.AddAttribute(1242, "b-axiwzff9nj");
                __builder.AddMarkupContent(1243, "\r\n                                    Payment\r\n                                ");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1244, "\r\n");
            // CartConfirm lists the products again with their USD prices and quantities, then the
            // totals, gas, messages and the Buy Now button.
            __builder.OpenElement(1245, "div");
            __builder.AddAttribute(1246, "class", "modal fade modalbox");
            __builder.AddAttribute(1247, "id", "CartConfirm");
            __builder.AddAttribute(1248, "tabindex", "-1");
            __builder.AddAttribute(1249, "role", "dialog");
            __builder.AddAttribute(1250, "data-bs-backdrop", "static");
            __builder.AddAttribute(1251, "data-bs-keyboard", "false");
            __builder.AddAttribute(1252, "b-axiwzff9nj");
            __builder.OpenElement(1253, "div");
            __builder.AddAttribute(1254, "class", "modal-dialog");
            __builder.AddAttribute(1255, "role", "document");
            __builder.AddAttribute(1256, "b-axiwzff9nj");
            __builder.OpenElement(1257, "div");
            __builder.AddAttribute(1258, "class", "modal-content model-top-0");
            __builder.AddAttribute(1259, "b-axiwzff9nj");
            // The back arrow dismisses this dialog and reopens CartDetail.
            __builder.AddMarkupContent(1260, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" data-bs-toggle=\"modal\" data-bs-target=\"#CartDetail\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Payment confirm</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1261, "div");
            __builder.AddAttribute(1262, "class", "modal-body transactions");
            __builder.AddAttribute(1263, "style", "padding:0px;");
            __builder.AddAttribute(1264, "b-axiwzff9nj");
            // This guard checks only userCart and products, not Numbers. Unlike CartDetail, the
            // confirmation renders its list and totals even when the count is 0.
            if (Setting.userCart != null && Setting.userCart.products != null)
            {
                __builder.OpenElement(1265, "div");
                __builder.AddAttribute(1266, "class", "tab-content mt-2 full-height-60");
                __builder.AddAttribute(1267, "b-axiwzff9nj");
                foreach (ProductCart item in Setting.userCart.products)
                {
                    __builder.OpenElement(1268, "div");
                    __builder.AddAttribute(1269, "class", "item");
                    __builder.AddAttribute(1270, "b-axiwzff9nj");
                    __builder.OpenElement(1271, "div");
                    __builder.AddAttribute(1272, "class", "detail");
                    __builder.AddAttribute(1273, "b-axiwzff9nj");
                    __builder.OpenElement(1274, "img");
                    __builder.AddAttribute(1275, "src", item.Image);
                    __builder.AddAttribute(1276, "alt", "img");
                    __builder.AddAttribute(1277, "class", "image-block imaged w48");
                    __builder.AddAttribute(1278, "b-axiwzff9nj");
                    __builder.CloseElement();
                    __builder.AddMarkupContent(1279, "\r\n                                    ");
                    __builder.OpenElement(1280, "div");
                    __builder.AddAttribute(1281, "b-axiwzff9nj");
                    __builder.OpenElement(1282, "strong");
                    __builder.AddAttribute(1283, "b-axiwzff9nj");
                    __builder.AddContent(1284, item.Name);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(1285, "\r\n                                        ");
                    __builder.OpenElement(1286, "p");
                    __builder.AddAttribute(1287, "b-axiwzff9nj");
                    __builder.AddContent(1288, item.Price);
                    __builder.AddContent(1289, " (");
                    // PriceUsd is formatted with N2 and shown in brackets after the raw Price, so
                    // a row reads the price, then something like (1,234.50 USD) under en-US.
                    __builder.AddContent(1290, (object)string.Format("{0:N2}", (object)item.PriceUsd));
                    __builder.AddContent(1291, " USD)");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(1292, "\r\n                                ");
                    __builder.OpenElement(1293, "div");
                    __builder.AddAttribute(1294, "class", "right");
                    __builder.AddAttribute(1295, "b-axiwzff9nj");
                    __builder.OpenElement(1296, "span");
                    __builder.AddAttribute(1297, "b-axiwzff9nj");
                    __builder.AddContent(1298, "x ");
                    // The quantity shows as x followed by item.amount, for example x 2.
                    __builder.AddContent(1299, (object)item.amount);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.AddMarkupContent(1300, "\r\n                    ");
                __builder.OpenElement(1301, "div");
                __builder.AddAttribute(1302, "class", "cart-confirm-bottom");
                __builder.AddAttribute(1303, "b-axiwzff9nj");
                __builder.OpenElement(1304, "div");
                __builder.AddAttribute(1305, "class", "w-100");
                __builder.AddAttribute(1306, "b-axiwzff9nj");
                // The free-points line renders only when FreePoint is strictly above 0.0; zero or
                // a negative value hides it. N2 formats it like the other amounts.
                if (Setting.userCart.FreePoint > 0.0)
                {
                    __builder.OpenElement(1307, "div");
                    __builder.AddAttribute(1308, "class", "cart-free-point");
                    __builder.AddAttribute(1309, "b-axiwzff9nj");
                    __builder.AddContent(1310, "Get ");
                    __builder.AddContent(1311, (object)string.Format("{0:N2}", (object)Setting.userCart.FreePoint));
                    __builder.AddContent(1312, " ARC points free");
                    __builder.CloseElement();
                }
                __builder.OpenElement(1313, "strong");
                __builder.AddAttribute(1314, "class", "cart-total-amout");
                __builder.AddAttribute(1315, "style");
                __builder.AddAttribute(1316, "b-axiwzff9nj");
                // This is the same Totals value as in CartDetail, formatted with N2, here followed
                // by USDT.
                __builder.AddContent(1317, (object)string.Format("{0:N2}", (object)Setting.userCart.Totals));
                __builder.AddContent(1318, " USDT");
                __builder.CloseElement();
                __builder.AddMarkupContent(1319, "<br b-axiwzff9nj>\r\n                            ");
                __builder.OpenElement(1320, "p");
                __builder.AddAttribute(1321, "class", "cart-fees");
                __builder.AddAttribute(1322, "b-axiwzff9nj");
                __builder.AddContent(1323, "Gas(Estimate): ");
                // GasTransfer is shared with the send and swap confirmations.
                __builder.AddContent(1324, (object)this.GasTransfer);
                __builder.CloseElement();
                if (this.feesRequired != "")
                {
                    __builder.OpenElement(1325, "p");
                    __builder.AddAttribute(1326, "class", "css-red ml-20");
                    __builder.AddAttribute(1327, "b-axiwzff9nj");
                    __builder.AddContent(1328, (object)this.feesRequired);
                    __builder.CloseElement();
                }
                // paymentRequired is a second message used only here. It shows under the fee
                // message whenever it differs from the empty string.
                if (this.paymentRequired != "")
                {
                    __builder.OpenElement(1329, "p");
                    __builder.AddAttribute(1330, "class", "css-red ml-20");
                    __builder.AddAttribute(1331, "b-axiwzff9nj");
                    __builder.AddContent(1332, (object)this.paymentRequired);
                    __builder.CloseElement();
                }
                __builder.CloseElement();
                __builder.AddMarkupContent(1333, "\r\n                        ");
                __builder.OpenElement(1334, "div");
                __builder.AddAttribute(1335, "class", "cart-action-right");
                __builder.AddAttribute(1336, "b-axiwzff9nj");
                __builder.OpenElement(1337, "button");
                __builder.AddAttribute(1338, "class", "btn btn-warning mt-1");
                // Buy Now calls BuyNow and is disabled while isButtonPayDisabled is true.
                __builder.AddAttribute(1339, "disabled", this.isButtonPayDisabled);
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1340, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.BuyNow)));
                __builder.AddAttribute(1341, "b-axiwzff9nj");
                __builder.AddMarkupContent(1342, "\r\n                                Buy Now\r\n                            ");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1343, "\r\n");
            // DappModel is static markup for an in-app browser. The title with id urldapp and the
            // iframe dappBrowser start empty, and the iframe is hidden behind a Loading text. The
            // bottom bar calls goBack, goForward and refreshPage through javascript hrefs. Being
            // one constant block, later renders do not reset anything browser code puts into it.
            __builder.AddMarkupContent(1344, "<div class=\"modal fade modalbox\" id=\"DappModel\" tabindex=\"-1\" role=\"dialog\" data-bs-backdrop=\"static\" data-bs-keyboard=\"false\" b-axiwzff9nj><div class=\"modal-dialog\" role=\"document\" b-axiwzff9nj><div class=\"modal-content model-top-0\" b-axiwzff9nj><div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" id=\"urldapp\" b-axiwzff9nj></h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            <div class=\"modal-body transactions\" style=\"padding:0px;overflow:hidden\" b-axiwzff9nj><div id=\"browser-container\" style=\"height:  calc(100vh - 40px); overflow: hidden;\" b-axiwzff9nj><p id=\"iframeLoading\" b-axiwzff9nj>Loading...</p>\r\n                    <iframe id=\"dappBrowser\" src style=\"width: 100%; height: 100%; display:none;\" b-axiwzff9nj></iframe></div></div>\r\n            <div class=\"modal-bottom\" b-axiwzff9nj><a href=\"javascript:goBack();\" class=\"item\" b-axiwzff9nj><div class=\"col\" b-axiwzff9nj><ion-icon name=\"chevron-back-outline\" b-axiwzff9nj></ion-icon></div></a>\r\n                <a href=\"javascript:goForward();\" class=\"item\" b-axiwzff9nj><div class=\"col\" b-axiwzff9nj><ion-icon name=\"chevron-forward-outline\" b-axiwzff9nj></ion-icon></div></a>\r\n                <a href=\"javascript:;\" class=\"item\" b-axiwzff9nj><div class=\"col\" b-axiwzff9nj><ion-icon name=\"planet-outline\" b-axiwzff9nj></ion-icon></div></a>\r\n                <a href=\"javascript:refreshPage();\" class=\"item\" b-axiwzff9nj><div class=\"col\" b-axiwzff9nj><ion-icon name=\"refresh-circle-outline\" b-axiwzff9nj></ion-icon></div></a></div></div></div></div>\r\n");
            // NotificationModel lists Setting.userNotifications.data and is opened by the header
            // bell. Its static backdrop leaves the header icons as the way out.
            __builder.OpenElement(1345, "div");
            __builder.AddAttribute(1346, "class", "modal fade modalbox");
            __builder.AddAttribute(1347, "id", "NotificationModel");
            __builder.AddAttribute(1348, "tabindex", "-1");
            __builder.AddAttribute(1349, "role", "dialog");
            __builder.AddAttribute(1350, "data-bs-backdrop", "static");
            __builder.AddAttribute(1351, "data-bs-keyboard", "false");
            __builder.AddAttribute(1352, "b-axiwzff9nj");
            __builder.OpenElement(1353, "div");
            __builder.AddAttribute(1354, "class", "modal-dialog");
            __builder.AddAttribute(1355, "role", "document");
            __builder.AddAttribute(1356, "b-axiwzff9nj");
            __builder.OpenElement(1357, "div");
            __builder.AddAttribute(1358, "class", "modal-content model-top-0");
            __builder.AddAttribute(1359, "b-axiwzff9nj");
            __builder.AddMarkupContent(1360, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Notifications</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1361, "div");
            __builder.AddAttribute(1362, "class", "modal-body");
            __builder.AddAttribute(1363, "style", "padding:0px;");
            __builder.AddAttribute(1364, "b-axiwzff9nj");
            __builder.OpenElement(1365, "div");
            __builder.AddAttribute(1366, "class", "section full");
            __builder.AddAttribute(1367, "b-axiwzff9nj");
            // The three checks short-circuit in order: userNotifications, then its data list, then
            // a count above 0. If any fails, the dialog body is empty.
            if (Setting.userNotifications != null && Setting.userNotifications.data != null && Setting.userNotifications.data.Count > 0)
            {
                __builder.OpenElement(1368, "ul");
                __builder.AddAttribute(1369, "class", "listview image-listview flush");
                __builder.AddAttribute(1370, "b-axiwzff9nj");
                foreach (UserNotification item in Setting.userNotifications.data)
                {
                    __builder.OpenElement(1371, "li");
                    __builder.AddAttribute(1372, "b-axiwzff9nj");
                    __builder.OpenElement(1373, "a");
                    __builder.AddAttribute(1374, "class", "item");
                    __builder.AddAttribute(1375, "b-axiwzff9nj");
                    __builder.OpenElement(1376, "div");
                    __builder.AddAttribute(1377, "class", "icon-box bg-primary");
                    __builder.AddAttribute(1378, "b-axiwzff9nj");
                    __builder.OpenElement(1379, "ion-icon");
                    // Each notification supplies its ion-icon name through item.icon, while the
                    // aria-label text is the same for every row.
                    __builder.AddAttribute(1380, "name", item.icon);
                    __builder.AddAttribute(1381, "role", "img");
                    __builder.AddAttribute(1382, "class", "md hydrated");
                    __builder.AddAttribute(1383, "aria-label", "arrow down outline");
                    __builder.AddAttribute(1384, "b-axiwzff9nj");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(1385, "\r\n                                            ");
                    __builder.OpenElement(1386, "div");
                    __builder.AddAttribute(1387, "class", "in");
                    __builder.AddAttribute(1388, "b-axiwzff9nj");
                    __builder.OpenElement(1389, "div");
                    __builder.AddAttribute(1390, "b-axiwzff9nj");
                    __builder.OpenElement(1391, "div");
                    __builder.AddAttribute(1392, "class", "mb-05");
                    __builder.AddAttribute(1393, "b-axiwzff9nj");
                    __builder.OpenElement(1394, "strong");
                    __builder.AddAttribute(1395, "b-axiwzff9nj");
                    __builder.AddContent(1396, item.title);
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(1397, "\r\n                                                    ");
                    __builder.OpenElement(1398, "div");
                    __builder.AddAttribute(1399, "class", "text-small mb-05");
                    __builder.AddAttribute(1400, "b-axiwzff9nj");
                    __builder.AddContent(1401, item.content);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(1402, "\r\n                                                    ");
                    __builder.OpenElement(1403, "div");
                    __builder.AddAttribute(1404, "class", "text-xsmall");
                    __builder.AddAttribute(1405, "b-axiwzff9nj");
                    // The created value is formatted as a two-digit day, abbreviated month name,
                    // four-digit year and 24-hour time with seconds. The month abbreviation
                    // follows the current culture.
                    __builder.AddContent(1406, string.Format("{0:dd MMM yyyy HH:mm:ss}", (object)item.created));
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1407, "\r\n");
            // CreateWalletModel collects a password, its confirmation and an optional sponsor,
            // asks for acceptance of the terms, and then calls CreateWallet.
            __builder.OpenElement(1408, "div");
            __builder.AddAttribute(1409, "class", "modal fade modalbox");
            __builder.AddAttribute(1410, "id", "CreateWalletModel");
            __builder.AddAttribute(1411, "tabindex", "-1");
            __builder.AddAttribute(1412, "role", "dialog");
            __builder.AddAttribute(1413, "data-bs-backdrop", "static");
            __builder.AddAttribute(1414, "data-bs-keyboard", "false");
            __builder.AddAttribute(1415, "b-axiwzff9nj");
            __builder.OpenElement(1416, "div");
            __builder.AddAttribute(1417, "class", "modal-dialog");
            __builder.AddAttribute(1418, "role", "document");
            __builder.AddAttribute(1419, "b-axiwzff9nj");
            __builder.OpenElement(1420, "div");
            __builder.AddAttribute(1421, "class", "modal-content model-top-0");
            __builder.AddAttribute(1422, "b-axiwzff9nj");
            __builder.AddMarkupContent(1423, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Create Wallet</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1424, "div");
            __builder.AddAttribute(1425, "class", "create-wallet-body");
            __builder.AddAttribute(1426, "b-axiwzff9nj");
            __builder.OpenElement(1427, "div");
            __builder.AddAttribute(1428, "class", "create-wallet-card");
            __builder.AddAttribute(1429, "b-axiwzff9nj");
            __builder.OpenElement(1430, "div");
            __builder.AddAttribute(1431, "class", "card-body");
            __builder.AddAttribute(1432, "b-axiwzff9nj");
            __builder.OpenElement(1433, "div");
            __builder.AddAttribute(1434, "class", "form-group basic");
            __builder.AddAttribute(1435, "b-axiwzff9nj");
            __builder.OpenElement(1436, "div");
            __builder.AddAttribute(1437, "class", "input-wrapper");
            __builder.AddAttribute(1438, "b-axiwzff9nj");
            __builder.AddMarkupContent(1439, "<label class=\"label\" for=\"password1\" b-axiwzff9nj>Password <span class=\"css-red\" b-axiwzff9nj>*</span></label>\r\n                                ");
            __builder.OpenElement(1440, "input");
            __builder.AddAttribute(1441, "type", "password");
            // maxlength 6 limits typing in the browser only; values set from C# or by script are
            // not cut.
            __builder.AddAttribute(1442, "maxlength", "6");
            __builder.AddAttribute(1443, "class", "form-control");
            __builder.AddAttribute(1444, "id", "password1");
            __builder.AddAttribute(1445, "autocomplete", "off");
            __builder.AddAttribute(1446, "placeholder", "Your password");
            // oninputPassword sees every keystroke through oninput, while the binder updates
            // Password only on change. During typing, the handler therefore has newer text than
            // Password.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1447, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.oninputPassword)));
            __builder.AddAttribute(1448, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.Password, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1449, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => Password = __value, Password, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1450, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1451, "\r\n                                ");
            __builder.AddMarkupContent(1452, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.AddMarkupContent(1453, "\r\n                            ");
            __builder.OpenElement(1454, "label");
            __builder.AddAttribute(1455, "class", "validation-red");
            __builder.AddAttribute(1456, "b-axiwzff9nj");
            __builder.AddContent(1457, (object)this.passwordValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1458, "\r\n                        ");
            __builder.OpenElement(1459, "div");
            __builder.AddAttribute(1460, "class", "form-group basic");
            __builder.AddAttribute(1461, "b-axiwzff9nj");
            __builder.OpenElement(1462, "div");
            __builder.AddAttribute(1463, "class", "input-wrapper");
            __builder.AddAttribute(1464, "b-axiwzff9nj");
            __builder.AddMarkupContent(1465, "<label class=\"label\" for=\"password2\" b-axiwzff9nj>Password Confirm <span class=\"css-red\" b-axiwzff9nj>*</span></label>\r\n                                ");
            __builder.OpenElement(1466, "input");
            __builder.AddAttribute(1467, "type", "password");
            __builder.AddAttribute(1468, "maxlength", "6");
            __builder.AddAttribute(1469, "class", "form-control");
            __builder.AddAttribute(1470, "id", "password2");
            __builder.AddAttribute(1471, "autocomplete", "off");
            __builder.AddAttribute(1472, "placeholder", "Type password again");
            // oninputPasswordConfirm does the same for the confirmation field, which is bound to
            // PasswordConfirm.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1473, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.oninputPasswordConfirm)));
            __builder.AddAttribute(1474, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.PasswordConfirm, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1475, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => PasswordConfirm = __value, PasswordConfirm, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1476, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1477, "\r\n                                ");
            __builder.AddMarkupContent(1478, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.AddMarkupContent(1479, "\r\n                            ");
            __builder.OpenElement(1480, "label");
            __builder.AddAttribute(1481, "class", "validation-red");
            __builder.AddAttribute(1482, "b-axiwzff9nj");
            // passwordConfirmValidate shows beneath the confirmation field, next to
            // passwordValidate for the first field.
            __builder.AddContent(1483, (object)this.passwordConfirmValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1484, "\r\n                        ");
            __builder.OpenElement(1485, "div");
            __builder.AddAttribute(1486, "class", "form-group basic");
            __builder.AddAttribute(1487, "b-axiwzff9nj");
            __builder.OpenElement(1488, "div");
            __builder.AddAttribute(1489, "class", "input-wrapper");
            __builder.AddAttribute(1490, "b-axiwzff9nj");
            __builder.AddMarkupContent(1491, "<label class=\"label\" b-axiwzff9nj>Sponsor</label>\r\n                                ");
            __builder.OpenElement(1492, "div");
            __builder.AddAttribute(1493, "class", "input-group");
            __builder.AddAttribute(1494, "b-axiwzff9nj");
            __builder.OpenElement(1495, "input");
            __builder.AddAttribute(1496, "type", "text");
            __builder.AddAttribute(1497, "class", "form-control");
            __builder.AddAttribute(1498, "maxlength", "6");
            __builder.AddAttribute(1499, "id", "createSponsor");
            __builder.AddAttribute(1500, "placeholder", "Your sponsor (option)");
            // The sponsor field uses the same oninput plus change-binding pattern, with
            // oninputSponsor and Sponsor, and accepts six typed characters at most.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1501, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.oninputSponsor)));
            __builder.AddAttribute(1502, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(Sponsor, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1503, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => Sponsor = __value, Sponsor, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1504, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1505, "\r\n                                    ");
            __builder.AddMarkupContent(1506, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>\r\n                                    ");
            __builder.OpenElement(1507, "span");
            __builder.AddAttribute(1508, "class", "input-group-text");
            // The scan icon calls ScanQRUser, a separate handler from the send form's ScanQRCode.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1509, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ScanQRUser)));
            __builder.AddAttribute(1510, "b-axiwzff9nj");
            __builder.AddMarkupContent(1511, "<ion-icon name=\"scan-outline\" class=\"close-icon\" b-axiwzff9nj></ion-icon>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1512, "\r\n\r\n                            ");
            __builder.OpenElement(1513, "label");
            __builder.AddAttribute(1514, "class", "validation-red");
            __builder.AddAttribute(1515, "b-axiwzff9nj");
            __builder.AddContent(1516, (object)this.sponsorValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1517, "\r\n                        ");
            // The two warnings are static markup and do not depend on any field.
            __builder.AddMarkupContent(1518, "<div class=\"form-group basic\" b-axiwzff9nj><ul class=\"ul-waring image-listview flush left\" b-axiwzff9nj><li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                        <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>This password is only used for logging into your ARC Market wallet on this device.</div></div></div></div></li>\r\n                                <li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                        <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>The ARC Market wallet cannot recover this password for me.</div></div></div></div></li></ul></div>\r\n                        ");
            __builder.OpenElement(1519, "div");
            __builder.AddAttribute(1520, "class", "form-group basic");
            __builder.AddAttribute(1521, "b-axiwzff9nj");
            __builder.OpenElement(1522, "div");
            __builder.AddAttribute(1523, "class", "form-check");
            __builder.AddAttribute(1524, "b-axiwzff9nj");
            // The radio sits inside a link that opens termsModal. The radio is disabled, so its
            // checked state comes only from isAcceptRule, and a click here just opens the terms.
            __builder.OpenElement(1525, "a");
            __builder.AddAttribute(1526, "href", "#");
            __builder.AddAttribute(1527, "data-bs-toggle", "modal");
            __builder.AddAttribute(1528, "data-bs-target", "#termsModal");
            __builder.AddAttribute(1529, "b-axiwzff9nj");
            __builder.OpenElement(1530, "input");
            __builder.AddAttribute(1531, "class", "form-check-input accept-opacity");
            __builder.AddAttribute(1532, "type", "radio");
            __builder.AddAttribute(1533, "disabled");
            __builder.AddAttribute(1534, "checked", this.isAcceptRule);
            __builder.AddAttribute(1535, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1536, "\r\n                                    ");
            __builder.AddMarkupContent(1537, "<label class=\"form-check-label accept-opacity label-hyplink\" b-axiwzff9nj>\r\n                                        Read and accept our terms and privacy policy.\r\n                                    </label>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1538, "\r\n                        ");
            __builder.OpenElement(1539, "div");
            __builder.AddAttribute(1540, "class", "form-group basic");
            __builder.AddAttribute(1541, "b-axiwzff9nj");
            __builder.OpenElement(1542, "button");
            __builder.AddAttribute(1543, "type", "button");
            __builder.AddAttribute(1544, "class", "btn btn-warning btn-block btn-lg");
            // Create wallet is disabled while isDisableCreate is true.
            __builder.AddAttribute(1545, "disabled", this.isDisableCreate);
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1546, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.CreateWallet)));
            __builder.AddAttribute(1547, "b-axiwzff9nj");
            __builder.AddContent(1548, "Create wallet");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1549, "\r\n");
            // termsModal has no static backdrop, so clicking outside it or pressing Escape closes
            // it without reopening the create form.
            __builder.OpenElement(1550, "div");
            __builder.AddAttribute(1551, "class", "modal fade modalbox");
            __builder.AddAttribute(1552, "id", "termsModal");
            __builder.AddAttribute(1553, "tabindex", "-1");
            __builder.AddAttribute(1554, "role", "dialog");
            __builder.AddAttribute(1555, "b-axiwzff9nj");
            __builder.OpenElement(1556, "div");
            __builder.AddAttribute(1557, "class", "modal-dialog");
            __builder.AddAttribute(1558, "role", "document");
            __builder.AddAttribute(1559, "b-axiwzff9nj");
            __builder.OpenElement(1560, "div");
            __builder.AddAttribute(1561, "class", "modal-content");
            __builder.AddAttribute(1562, "b-axiwzff9nj");
            __builder.AddMarkupContent(1563, "<div class=\"modal-header\" b-axiwzff9nj><h5 class=\"modal-title\" b-axiwzff9nj>Welcome to ARC Maket!</h5>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1564, "div");
            __builder.AddAttribute(1565, "class", "modal-body");
            __builder.AddAttribute(1566, "b-axiwzff9nj");
            __builder.AddMarkupContent(1567, "<h2 b-axiwzff9nj>Terms of Use</h2>\r\n                ");
            __builder.AddMarkupContent(1568, "<h4 b-axiwzff9nj>1. Acceptance of Terms</h4>\r\n                ");
            __builder.AddMarkupContent(1569, "<p b-axiwzff9nj>\r\n                    By accessing or using our website/app, you agree to comply with and be bound by these terms and conditions. If you do not agree with any terms, please do not continue to use the website/app.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1570, "<h4 b-axiwzff9nj>2. Use of Services</h4>\r\n                ");
            __builder.AddMarkupContent(1571, "<p b-axiwzff9nj>\r\n                    You are responsible for ensuring that any information you provide while using our services is accurate, complete, and up-to-date. You are fully responsible for the security of your password and account information.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1572, "<h4 b-axiwzff9nj>3. Content and Copyright</h4>\r\n                ");
            __builder.AddMarkupContent(1573, "<p b-axiwzff9nj>\r\n                    All content displayed on the website/app is our property or licensed to us. You may not copy, modify, or distribute any part of the content without written permission from us.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1574, "<h4 b-axiwzff9nj>4. Changes to Terms</h4>\r\n                ");
            __builder.AddMarkupContent(1575, "<p b-axiwzff9nj>We reserve the right to change these terms at any time. Changes will be effective immediately upon being posted on the website/app. Your continued use after any changes mean you accept those changes.</p>\r\n                ");
            __builder.AddMarkupContent(1576, "<h2 b-axiwzff9nj>Privacy Policy</h2>\r\n                ");
            __builder.AddMarkupContent(1577, "<h4 b-axiwzff9nj>1. Information Collection</h4>\r\n                ");
            __builder.AddMarkupContent(1578, "<p b-axiwzff9nj>\r\n                    We may collect personal information from you when you use our services. This information may include names, email addresses, and other necessary details to provide the service.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1579, "<h4 b-axiwzff9nj>2. Use of Information</h4>\r\n                ");
            __builder.AddMarkupContent(1580, "<p b-axiwzff9nj>\r\n                    We use your personal information to provide and maintain services, process payments, and communicate with you regarding updates or important notices.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1581, "<h4 b-axiwzff9nj>3. Information Sharing</h4>\r\n                ");
            __builder.AddMarkupContent(1582, "<p b-axiwzff9nj>\r\n                    We do not share your personal information with any third party unless with your permission or as required by law.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1583, "<h4 b-axiwzff9nj>4. Information Security</h4>\r\n                ");
            __builder.AddMarkupContent(1584, "<p b-axiwzff9nj>\r\n                    We are committed to protecting your personal information and employ security measures to prevent unauthorized access or disclosure.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1585, "<h4 b-axiwzff9nj>5. Contact Us</h4>\r\n                ");
            __builder.AddMarkupContent(1586, "<p b-axiwzff9nj>\r\n                    If you have any questions or concerns about the Privacy Policy or Terms of Use, please contact us at info@shop.example.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1587, "<h4 b-axiwzff9nj>\r\n                    We value your trust and are committed to protecting your personal information. Thank you for using our services!\r\n                </h4>\r\n                ");
            __builder.OpenElement(1588, "div");
            __builder.AddAttribute(1589, "class", "form-group basic");
            __builder.AddAttribute(1590, "b-axiwzff9nj");
            // Back is markup that dismisses the terms and reopens CreateWalletModel without any C#
            // call, so isAcceptRule stays unchanged.
            __builder.AddMarkupContent(1591, "<button type=\"button\" class=\"btn btn-secondary bt1\" data-bs-dismiss=\"modal\" data-bs-toggle=\"modal\" data-bs-target=\"#CreateWalletModel\" b-axiwzff9nj>Back</button>\r\n                    ");
            __builder.OpenElement(1592, "button");
            __builder.AddAttribute(1593, "type", "button");
            __builder.AddAttribute(1594, "class", "btn btn-warning w100-bt1");
            __builder.AddAttribute(1595, "data-bs-dismiss", "modal");
            __builder.AddAttribute(1596, "data-bs-toggle", "modal");
            __builder.AddAttribute(1597, "data-bs-target", "#CreateWalletModel");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1598, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.UserAccept)));
            __builder.AddAttribute(1599, "b-axiwzff9nj");
            __builder.AddContent(1600, "I agree");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1601, "\r\n");
            // ImportWalletModel takes a password, its confirmation, a 12-word seed phrase and an
            // optional sponsor for ImportWallet. It uses its own fields, separate from the create
            // form's.
            __builder.OpenElement(1602, "div");
            __builder.AddAttribute(1603, "class", "modal fade modalbox");
            __builder.AddAttribute(1604, "id", "ImportWalletModel");
            __builder.AddAttribute(1605, "tabindex", "-1");
            __builder.AddAttribute(1606, "role", "dialog");
            __builder.AddAttribute(1607, "data-bs-backdrop", "static");
            __builder.AddAttribute(1608, "data-bs-keyboard", "false");
            __builder.AddAttribute(1609, "b-axiwzff9nj");
            __builder.OpenElement(1610, "div");
            __builder.AddAttribute(1611, "class", "modal-dialog");
            __builder.AddAttribute(1612, "role", "document");
            __builder.AddAttribute(1613, "b-axiwzff9nj");
            __builder.OpenElement(1614, "div");
            __builder.AddAttribute(1615, "class", "modal-content model-top-0");
            __builder.AddAttribute(1616, "b-axiwzff9nj");
            __builder.AddMarkupContent(1617, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Import Wallet</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1618, "div");
            __builder.AddAttribute(1619, "class", "create-wallet-body");
            __builder.AddAttribute(1620, "b-axiwzff9nj");
            __builder.OpenElement(1621, "div");
            __builder.AddAttribute(1622, "class", "create-wallet-card");
            __builder.AddAttribute(1623, "b-axiwzff9nj");
            __builder.OpenElement(1624, "div");
            __builder.AddAttribute(1625, "class", "card-body");
            __builder.AddAttribute(1626, "b-axiwzff9nj");
            __builder.OpenElement(1627, "div");
            __builder.AddAttribute(1628, "class", "form-group basic");
            __builder.AddAttribute(1629, "b-axiwzff9nj");
            __builder.OpenElement(1630, "div");
            __builder.AddAttribute(1631, "class", "input-wrapper");
            __builder.AddAttribute(1632, "b-axiwzff9nj");
            __builder.AddMarkupContent(1633, "<label class=\"label\" for=\"password3\" b-axiwzff9nj>Password <span class=\"css-red\" b-axiwzff9nj>*</span></label>\r\n                                ");
            __builder.OpenElement(1634, "input");
            __builder.AddAttribute(1635, "type", "password");
            __builder.AddAttribute(1636, "maxlength", "6");
            __builder.AddAttribute(1637, "class", "form-control");
            __builder.AddAttribute(1638, "id", "password3");
            __builder.AddAttribute(1639, "autocomplete", "off");
            __builder.AddAttribute(1640, "placeholder", "Your password");
            // The same oninput and change-binding pair as in the create form, here with
            // ImportoninputPassword and ImportPassword.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1641, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.ImportoninputPassword)));
            __builder.AddAttribute(1642, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.ImportPassword, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1643, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => ImportPassword = __value, ImportPassword, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1644, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1645, "\r\n                                ");
            __builder.AddMarkupContent(1646, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.AddMarkupContent(1647, "\r\n                            ");
            __builder.OpenElement(1648, "label");
            __builder.AddAttribute(1649, "class", "validation-red");
            __builder.AddAttribute(1650, "b-axiwzff9nj");
            __builder.AddContent(1651, (object)this.importPasswordValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1652, "\r\n                        ");
            __builder.OpenElement(1653, "div");
            __builder.AddAttribute(1654, "class", "form-group basic");
            __builder.AddAttribute(1655, "b-axiwzff9nj");
            __builder.OpenElement(1656, "div");
            __builder.AddAttribute(1657, "class", "input-wrapper");
            __builder.AddAttribute(1658, "b-axiwzff9nj");
            __builder.AddMarkupContent(1659, "<label class=\"label\" for=\"password4\" b-axiwzff9nj>Password Confirm <span class=\"css-red\" b-axiwzff9nj>*</span></label>\r\n                                ");
            __builder.OpenElement(1660, "input");
            __builder.AddAttribute(1661, "type", "password");
            __builder.AddAttribute(1662, "maxlength", "6");
            __builder.AddAttribute(1663, "class", "form-control");
            __builder.AddAttribute(1664, "id", "password4");
            __builder.AddAttribute(1665, "autocomplete", "off");
            __builder.AddAttribute(1666, "placeholder", "Type password again");
            // ImportoninputPasswordConfirm and ImportPasswordConfirm form the pair for the
            // confirmation field.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1667, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.ImportoninputPasswordConfirm)));
            __builder.AddAttribute(1668, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.ImportPasswordConfirm, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1669, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => ImportPasswordConfirm = __value, ImportPasswordConfirm, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1670, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1671, "\r\n                                ");
            __builder.AddMarkupContent(1672, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.AddMarkupContent(1673, "\r\n                            ");
            __builder.OpenElement(1674, "label");
            __builder.AddAttribute(1675, "class", "validation-red");
            __builder.AddAttribute(1676, "b-axiwzff9nj");
            __builder.AddContent(1677, (object)this.importPasswordConfirmValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1678, "\r\n                        ");
            __builder.OpenElement(1679, "div");
            __builder.AddAttribute(1680, "class", "form-group basic");
            __builder.AddAttribute(1681, "b-axiwzff9nj");
            __builder.OpenElement(1682, "div");
            __builder.AddAttribute(1683, "class", "input-wrapper");
            __builder.AddAttribute(1684, "b-axiwzff9nj");
            __builder.AddMarkupContent(1685, "<label class=\"label\" for=\"sponsor\" b-axiwzff9nj>Seed phrase <span class=\"css-red\" b-axiwzff9nj>*</span></label>\r\n                                ");
            __builder.OpenElement(1686, "textarea");
            __builder.AddAttribute(1687, "id", "textareaSeedPhrase");
            // The seed-phrase textarea pairs ImportoninputSeephrase on oninput with the binder on
            // ImportSecretPhrase.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1688, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.ImportoninputSeephrase)));
            __builder.AddAttribute(1689, "rows", "3");
            __builder.AddAttribute(1690, "class", "form-control");
            __builder.AddAttribute(1691, "placeholder", "12-word seed phrase, ex: topic planet wonder rigid crunch abstract marine decorate milk place day myhome");
            __builder.AddAttribute(1692, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.ImportSecretPhrase, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1693, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => ImportSecretPhrase = __value, ImportSecretPhrase, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1694, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1695, "\r\n                                ");
            __builder.AddMarkupContent(1696, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>");
            __builder.CloseElement();
            __builder.AddMarkupContent(1697, "\r\n                            ");
            __builder.OpenElement(1698, "label");
            __builder.AddAttribute(1699, "class", "validation-red");
            __builder.AddAttribute(1700, "b-axiwzff9nj");
            __builder.AddContent(1701, (object)this.importSecretPhraseValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1702, "\r\n                        ");
            __builder.OpenElement(1703, "div");
            __builder.AddAttribute(1704, "class", "form-group basic");
            __builder.AddAttribute(1705, "b-axiwzff9nj");
            __builder.OpenElement(1706, "div");
            __builder.AddAttribute(1707, "class", "input-wrapper");
            __builder.AddAttribute(1708, "b-axiwzff9nj");
            __builder.AddMarkupContent(1709, "<label class=\"label\" b-axiwzff9nj>Sponsor</label>\r\n                                ");
            __builder.OpenElement(1710, "div");
            __builder.AddAttribute(1711, "class", "input-group");
            __builder.AddAttribute(1712, "b-axiwzff9nj");
            __builder.OpenElement(1713, "input");
            __builder.AddAttribute(1714, "type", "text");
            __builder.AddAttribute(1715, "class", "form-control");
            __builder.AddAttribute(1716, "maxlength", "6");
            __builder.AddAttribute(1717, "id", "importSponsor");
            __builder.AddAttribute(1718, "placeholder", "Your sponsor (option)");
            // The sponsor field pairs ImportoninputSponsor with ImportSponsor.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1719, "oninput", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.ChangeEventArgs>(this, new System.Action<Microsoft.AspNetCore.Components.ChangeEventArgs>(this.ImportoninputSponsor)));
            __builder.AddAttribute(1720, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(ImportSponsor, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1721, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => ImportSponsor = __value, ImportSponsor, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1722, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1723, "\r\n                                    ");
            __builder.AddMarkupContent(1724, "<i class=\"clear-input\" b-axiwzff9nj><ion-icon name=\"close-circle\" b-axiwzff9nj></ion-icon></i>\r\n                                    ");
            __builder.OpenElement(1725, "span");
            __builder.AddAttribute(1726, "class", "input-group-text");
            // ScanImportQRUser is this form's scan handler, separate from ScanQRUser.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1727, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ScanImportQRUser)));
            __builder.AddAttribute(1728, "b-axiwzff9nj");
            __builder.AddMarkupContent(1729, "<ion-icon name=\"scan-outline\" class=\"close-icon\" b-axiwzff9nj></ion-icon>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1730, "\r\n                            ");
            __builder.OpenElement(1731, "label");
            __builder.AddAttribute(1732, "class", "validation-red");
            __builder.AddAttribute(1733, "b-axiwzff9nj");
            __builder.AddContent(1734, (object)this.importSponsorValidate);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1735, "\r\n                        ");
            __builder.AddMarkupContent(1736, "<div class=\"form-group basic\" b-axiwzff9nj><ul class=\"ul-waring image-listview flush left\" b-axiwzff9nj><li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                        <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>This password is only used for logging into your ARC Market wallet on this device.</div></div></div></div></li>\r\n                                <li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                        <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>The ARC Market wallet cannot recover this password for me.</div></div></div></div></li></ul></div>\r\n                        ");
            __builder.OpenElement(1737, "div");
            __builder.AddAttribute(1738, "class", "form-group basic");
            __builder.AddAttribute(1739, "b-axiwzff9nj");
            __builder.OpenElement(1740, "div");
            __builder.AddAttribute(1741, "class", "form-check");
            __builder.AddAttribute(1742, "b-axiwzff9nj");
            __builder.OpenElement(1743, "a");
            __builder.AddAttribute(1744, "href", "#");
            __builder.AddAttribute(1745, "data-bs-toggle", "modal");
            __builder.AddAttribute(1746, "data-bs-target", "#ImporttermsModal");
            __builder.AddAttribute(1747, "b-axiwzff9nj");
            // Unlike the create form, this radio is not disabled, but it sits inside the link to
            // ImporttermsModal, so a click opens the terms. Its displayed state follows
            // ImportisAcceptRule.
            __builder.OpenElement(1748, "input");
            __builder.AddAttribute(1749, "class", "form-check-input accept-opacity");
            __builder.AddAttribute(1750, "type", "radio");
            __builder.AddAttribute(1751, "checked", this.ImportisAcceptRule);
            __builder.AddAttribute(1752, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1753, "\r\n                                    ");
            __builder.AddMarkupContent(1754, "<label class=\"form-check-label accept-opacity label-hyplink\" b-axiwzff9nj>\r\n                                        Read and accept our terms and privacy policy.\r\n                                    </label>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1755, "\r\n                        ");
            __builder.OpenElement(1756, "div");
            __builder.AddAttribute(1757, "class", "form-group basic");
            __builder.AddAttribute(1758, "b-axiwzff9nj");
            __builder.OpenElement(1759, "button");
            __builder.AddAttribute(1760, "type", "button");
            __builder.AddAttribute(1761, "class", "btn btn-warning btn-block btn-lg");
            // Import wallet is disabled while isDisabledImport is true; otherwise it calls
            // ImportWallet.
            __builder.AddAttribute(1762, "disabled", this.isDisabledImport);
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1763, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ImportWallet)));
            __builder.AddAttribute(1764, "b-axiwzff9nj");
            __builder.AddContent(1765, "Import wallet");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1766, "\r\n");
            // ImporttermsModal repeats the terms text for the import flow.
            __builder.OpenElement(1767, "div");
            __builder.AddAttribute(1768, "class", "modal fade modalbox");
            __builder.AddAttribute(1769, "id", "ImporttermsModal");
            __builder.AddAttribute(1770, "tabindex", "-1");
            __builder.AddAttribute(1771, "role", "dialog");
            __builder.AddAttribute(1772, "b-axiwzff9nj");
            __builder.OpenElement(1773, "div");
            __builder.AddAttribute(1774, "class", "modal-dialog");
            __builder.AddAttribute(1775, "role", "document");
            __builder.AddAttribute(1776, "b-axiwzff9nj");
            __builder.OpenElement(1777, "div");
            __builder.AddAttribute(1778, "class", "modal-content");
            __builder.AddAttribute(1779, "b-axiwzff9nj");
            __builder.AddMarkupContent(1780, "<div class=\"modal-header\" b-axiwzff9nj><h5 class=\"modal-title\" b-axiwzff9nj>Terms and privacy policy</h5>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1781, "div");
            __builder.AddAttribute(1782, "class", "modal-body");
            __builder.AddAttribute(1783, "b-axiwzff9nj");
            __builder.AddMarkupContent(1784, "<h2 b-axiwzff9nj>Terms of Use</h2>\r\n                ");
            __builder.AddMarkupContent(1785, "<h4 b-axiwzff9nj>1. Acceptance of Terms</h4>\r\n                ");
            __builder.AddMarkupContent(1786, "<p b-axiwzff9nj>\r\n                    By accessing or using our website/app, you agree to comply with and be bound by these terms and conditions. If you do not agree with any terms, please do not continue to use the website/app.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1787, "<h4 b-axiwzff9nj>2. Use of Services</h4>\r\n                ");
            __builder.AddMarkupContent(1788, "<p b-axiwzff9nj>\r\n                    You are responsible for ensuring that any information you provide while using our services is accurate, complete, and up-to-date. You are fully responsible for the security of your password and account information.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1789, "<h4 b-axiwzff9nj>3. Content and Copyright</h4>\r\n                ");
            __builder.AddMarkupContent(1790, "<p b-axiwzff9nj>\r\n                    All content displayed on the website/app is our property or licensed to us. You may not copy, modify, or distribute any part of the content without written permission from us.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1791, "<h4 b-axiwzff9nj>4. Changes to Terms</h4>\r\n                ");
            __builder.AddMarkupContent(1792, "<p b-axiwzff9nj>We reserve the right to change these terms at any time. Changes will be effective immediately upon being posted on the website/app. Your continued use after any changes mean you accept those changes.</p>\r\n                ");
            __builder.AddMarkupContent(1793, "<h2 b-axiwzff9nj>Privacy Policy</h2>\r\n                ");
            __builder.AddMarkupContent(1794, "<h4 b-axiwzff9nj>1. Information Collection</h4>\r\n                ");
            __builder.AddMarkupContent(1795, "<p b-axiwzff9nj>\r\n                    We may collect personal information from you when you use our services. This information may include names, email addresses, and other necessary details to provide the service.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1796, "<h4 b-axiwzff9nj>2. Use of Information</h4>\r\n                ");
            __builder.AddMarkupContent(1797, "<p b-axiwzff9nj>\r\n                    We use your personal information to provide and maintain services, process payments, and communicate with you regarding updates or important notices.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1798, "<h4 b-axiwzff9nj>3. Information Sharing</h4>\r\n                ");
            __builder.AddMarkupContent(1799, "<p b-axiwzff9nj>\r\n                    We do not share your personal information with any third party unless with your permission or as required by law.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1800, "<h4 b-axiwzff9nj>4. Information Security</h4>\r\n                ");
            __builder.AddMarkupContent(1801, "<p b-axiwzff9nj>\r\n                    We are committed to protecting your personal information and employ security measures to prevent unauthorized access or disclosure.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1802, "<h4 b-axiwzff9nj>5. Contact Us</h4>\r\n                ");
            __builder.AddMarkupContent(1803, "<p b-axiwzff9nj>\r\n                    If you have any questions or concerns about the Privacy Policy or Terms of Use, please contact us at info@shop.example.\r\n                </p>\r\n                ");
            __builder.AddMarkupContent(1804, "<h4 b-axiwzff9nj>\r\n                    We value your trust and are committed to protecting your personal information. Thank you for using our services!\r\n                </h4>\r\n                ");
            __builder.OpenElement(1805, "div");
            __builder.AddAttribute(1806, "class", "form-group basic");
            __builder.AddAttribute(1807, "b-axiwzff9nj");
            // Back returns to ImportWalletModel through Bootstrap alone.
            __builder.AddMarkupContent(1808, "<button type=\"button\" class=\"btn btn-secondary bt1\" data-bs-dismiss=\"modal\" data-bs-toggle=\"modal\" data-bs-target=\"#ImportWalletModel\" b-axiwzff9nj>Back</button>\r\n                    ");
            __builder.OpenElement(1809, "button");
            __builder.AddAttribute(1810, "type", "button");
            __builder.AddAttribute(1811, "class", "btn btn-warning w100-bt1");
            __builder.AddAttribute(1812, "data-bs-dismiss", "modal");
            __builder.AddAttribute(1813, "data-bs-toggle", "modal");
            __builder.AddAttribute(1814, "data-bs-target", "#ImportWalletModel");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1815, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ImportUserAccept)));
            __builder.AddAttribute(1816, "b-axiwzff9nj");
            __builder.AddContent(1817, "I agree");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1818, "\r\n");
            // ActionPassword is a six-digit PIN pad: six read-only boxes show the entered digits,
            // and ten buttons feed passwordAction.
            __builder.OpenElement(1819, "div");
            __builder.AddAttribute(1820, "class", "modal fade modalbox");
            __builder.AddAttribute(1821, "id", "ActionPassword");
            __builder.AddAttribute(1822, "tabindex", "-1");
            __builder.AddAttribute(1823, "role", "dialog");
            __builder.AddAttribute(1824, "data-bs-backdrop", "static");
            __builder.AddAttribute(1825, "data-bs-keyboard", "false");
            __builder.AddAttribute(1826, "b-axiwzff9nj");
            __builder.OpenElement(1827, "div");
            __builder.AddAttribute(1828, "class", "modal-dialog");
            __builder.AddAttribute(1829, "role", "document");
            __builder.AddAttribute(1830, "b-axiwzff9nj");
            __builder.OpenElement(1831, "div");
            __builder.AddAttribute(1832, "class", "modal-content model-top-0");
            __builder.AddAttribute(1833, "b-axiwzff9nj");
            __builder.AddMarkupContent(1834, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Confirm password</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(1835, "div");
            __builder.AddAttribute(1836, "class", "create-wallet-body loginForm backgroundColor");
            __builder.AddAttribute(1837, "b-axiwzff9nj");
            __builder.OpenElement(1838, "div");
            __builder.AddAttribute(1839, "class", "create-wallet-card");
            __builder.AddAttribute(1840, "b-axiwzff9nj");
            __builder.OpenElement(1841, "div");
            __builder.AddAttribute(1842, "class", "row");
            __builder.AddAttribute(1843, "b-axiwzff9nj");
            __builder.OpenElement(1844, "div");
            __builder.AddAttribute(1845, "class", "col-12 mb-3");
            __builder.AddAttribute(1846, "b-axiwzff9nj");
            __builder.AddMarkupContent(1847, "<div class=\"password-input\" b-axiwzff9nj><p class=\"login-text\" b-axiwzff9nj>\r\n                                    Please confirm password to continue\r\n                                </p></div>\r\n                            ");
            __builder.OpenElement(1848, "div");
            __builder.AddAttribute(1849, "class", "password-input");
            __builder.AddAttribute(1850, "id", "passform");
            __builder.AddAttribute(1851, "b-axiwzff9nj");
            // Each box is read-only, has maxlength 1 and is bound to one of cfpassword1 to
            // cfpassword6. Users cannot type into them, so the binders receive no edits in
            // practice; the boxes change only when handlers set those fields and the layout
            // re-renders.
            __builder.OpenElement(1852, "input");
            __builder.AddAttribute(1853, "type", "password");
            __builder.AddAttribute(1854, "id", "pass1");
            __builder.AddAttribute(1855, "name", "confirm");
            __builder.AddAttribute(1856, "maxlength", "1");
            __builder.AddAttribute(1857, "readonly", "readonly");
            __builder.AddAttribute(1858, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.cfpassword1, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1859, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => cfpassword1 = __value, cfpassword1, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1860, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1861, "\r\n                                ");
            __builder.OpenElement(1862, "input");
            __builder.AddAttribute(1863, "type", "password");
            __builder.AddAttribute(1864, "id", "pass2");
            __builder.AddAttribute(1865, "name", "confirm");
            __builder.AddAttribute(1866, "maxlength", "1");
            __builder.AddAttribute(1867, "readonly", "readonly");
            __builder.AddAttribute(1868, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.cfpassword2, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1869, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => cfpassword2 = __value, cfpassword2, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1870, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1871, "\r\n                                ");
            __builder.OpenElement(1872, "input");
            __builder.AddAttribute(1873, "type", "password");
            __builder.AddAttribute(1874, "id", "pass3");
            __builder.AddAttribute(1875, "name", "confirm");
            __builder.AddAttribute(1876, "maxlength", "1");
            __builder.AddAttribute(1877, "readonly", "readonly");
            __builder.AddAttribute(1878, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.cfpassword3, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1879, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => cfpassword3 = __value, cfpassword3, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1880, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1881, "\r\n                                ");
            __builder.OpenElement(1882, "input");
            __builder.AddAttribute(1883, "type", "password");
            __builder.AddAttribute(1884, "id", "pass4");
            __builder.AddAttribute(1885, "name", "confirm");
            __builder.AddAttribute(1886, "maxlength", "1");
            __builder.AddAttribute(1887, "readonly", "readonly");
            __builder.AddAttribute(1888, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.cfpassword4, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1889, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => cfpassword4 = __value, cfpassword4, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1890, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1891, "\r\n                                ");
            __builder.OpenElement(1892, "input");
            __builder.AddAttribute(1893, "type", "password");
            __builder.AddAttribute(1894, "id", "pass5");
            __builder.AddAttribute(1895, "name", "confirm");
            __builder.AddAttribute(1896, "maxlength", "1");
            __builder.AddAttribute(1897, "readonly", "readonly");
            __builder.AddAttribute(1898, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.cfpassword5, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1899, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => cfpassword5 = __value, cfpassword5, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1900, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(1901, "\r\n                                ");
            __builder.OpenElement(1902, "input");
            __builder.AddAttribute(1903, "type", "password");
            __builder.AddAttribute(1904, "id", "pass6");
            __builder.AddAttribute(1905, "name", "confirm");
            __builder.AddAttribute(1906, "maxlength", "1");
            __builder.AddAttribute(1907, "readonly", "readonly");
            __builder.AddAttribute(1908, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue(this.cfpassword6, null));
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(1909, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, __value => cfpassword6 = __value, cfpassword6, null));
            __builder.SetUpdatesAttributeName("value");
            __builder.AddAttribute(1910, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1911, "\r\n                            ");
            __builder.OpenElement(1912, "div");
            __builder.AddAttribute(1913, "class", "transparent mt-3");
            __builder.AddAttribute(1914, "b-axiwzff9nj");
            __builder.OpenElement(1915, "button");
            __builder.AddAttribute(1916, "type", "button");
            __builder.AddAttribute(1917, "class", "btn-login");
            // Each key passes its digit to passwordAction as a one-character string; which box it
            // fills is up to that handler. The keys are laid out as 1-2-3, 4-5-6, 7-8-9, then 0.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1918, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("1");
                return;
            }
            )));
            __builder.AddAttribute(1919, "b-axiwzff9nj");
            __builder.AddContent(1920, "1");
            __builder.CloseElement();
            __builder.AddMarkupContent(1921, "\r\n                                ");
            __builder.OpenElement(1922, "button");
            __builder.AddAttribute(1923, "type", "button");
            __builder.AddAttribute(1924, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1925, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("2");
                return;
            }
            )));
            __builder.AddAttribute(1926, "b-axiwzff9nj");
            __builder.AddContent(1927, "2");
            __builder.CloseElement();
            __builder.AddMarkupContent(1928, "\r\n                                ");
            __builder.OpenElement(1929, "button");
            __builder.AddAttribute(1930, "type", "button");
            __builder.AddAttribute(1931, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1932, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("3");
                return;
            }
            )));
            __builder.AddAttribute(1933, "b-axiwzff9nj");
            __builder.AddContent(1934, "3");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1935, "\r\n                            ");
            __builder.OpenElement(1936, "div");
            __builder.AddAttribute(1937, "class", "transparent mt-2");
            __builder.AddAttribute(1938, "b-axiwzff9nj");
            __builder.OpenElement(1939, "button");
            __builder.AddAttribute(1940, "type", "button");
            __builder.AddAttribute(1941, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1942, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("4");
                return;
            }
            )));
            __builder.AddAttribute(1943, "b-axiwzff9nj");
            __builder.AddContent(1944, "4");
            __builder.CloseElement();
            __builder.AddMarkupContent(1945, "\r\n                                ");
            __builder.OpenElement(1946, "button");
            __builder.AddAttribute(1947, "type", "button");
            __builder.AddAttribute(1948, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1949, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("5");
                return;
            }
            )));
            __builder.AddAttribute(1950, "b-axiwzff9nj");
            __builder.AddContent(1951, "5");
            __builder.CloseElement();
            __builder.AddMarkupContent(1952, "\r\n                                ");
            __builder.OpenElement(1953, "button");
            __builder.AddAttribute(1954, "type", "button");
            __builder.AddAttribute(1955, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1956, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("6");
                return;
            }
            )));
            __builder.AddAttribute(1957, "b-axiwzff9nj");
            __builder.AddContent(1958, "6");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1959, "\r\n                            ");
            __builder.OpenElement(1960, "div");
            __builder.AddAttribute(1961, "class", "transparent mt-2");
            __builder.AddAttribute(1962, "b-axiwzff9nj");
            __builder.OpenElement(1963, "button");
            __builder.AddAttribute(1964, "type", "button");
            __builder.AddAttribute(1965, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1966, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("7");
                return;
            }
            )));
            __builder.AddAttribute(1967, "b-axiwzff9nj");
            __builder.AddContent(1968, "7");
            __builder.CloseElement();
            __builder.AddMarkupContent(1969, "\r\n                                ");
            __builder.OpenElement(1970, "button");
            __builder.AddAttribute(1971, "type", "button");
            __builder.AddAttribute(1972, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1973, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("8");
                return;
            }
            )));
            __builder.AddAttribute(1974, "b-axiwzff9nj");
            __builder.AddContent(1975, "8");
            __builder.CloseElement();
            __builder.AddMarkupContent(1976, "\r\n                                ");
            __builder.OpenElement(1977, "button");
            __builder.AddAttribute(1978, "type", "button");
            __builder.AddAttribute(1979, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1980, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("9");
                return;
            }
            )));
            __builder.AddAttribute(1981, "b-axiwzff9nj");
            __builder.AddContent(1982, "9");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1983, "\r\n                            ");
            __builder.OpenElement(1984, "div");
            __builder.AddAttribute(1985, "class", "transparent mt-2");
            __builder.AddAttribute(1986, "b-axiwzff9nj");
            __builder.OpenElement(1987, "button");
            __builder.AddAttribute(1988, "type", "button");
            __builder.AddAttribute(1989, "class", "btn-login");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(1990, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(() => {
                this.passwordAction("0");
                return;
            }
            )));
            __builder.AddAttribute(1991, "b-axiwzff9nj");
            __builder.AddContent(1992, "0");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(1993, "\r\n                            ");
            // The face-scan button has no handler, so a click on it runs no C#.
            __builder.AddMarkupContent(1994, "<div class=\"transparent mt-2\" b-axiwzff9nj><button type=\"button\" class=\"btn-faceID\" b-axiwzff9nj><ion-icon name=\"scan-outline\" class=\"faceid-css\" b-axiwzff9nj></ion-icon></button></div>\r\n                            ");
            __builder.OpenElement(1995, "div");
            __builder.AddAttribute(1996, "class", "right-login");
            __builder.AddAttribute(1997, "b-axiwzff9nj");
            __builder.OpenElement(1998, "button");
            __builder.AddAttribute(1999, "type", "button");
            __builder.AddAttribute(2000, "class", "btn-delete");
            // delete calls deleteAction. Since the boxes are read-only, it is the only way to
            // remove an entered digit.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2001, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.deleteAction)));
            __builder.AddAttribute(2002, "b-axiwzff9nj");
            __builder.AddMarkupContent(2003, "\r\n                                    delete\r\n                                ");
            __builder.CloseElement();
            __builder.CloseElement();
            // Seven closes end the column, row, card, body, content, dialog and ActionPassword.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(2004, "\r\n");
            // PrivateKeyInfoModel shows the name, the address and, on request, the private key of
            // updateAccount.
            __builder.OpenElement(2005, "div");
            __builder.AddAttribute(2006, "class", "modal fade modalbox");
            __builder.AddAttribute(2007, "id", "PrivateKeyInfoModel");
            __builder.AddAttribute(2008, "tabindex", "-1");
            __builder.AddAttribute(2009, "role", "dialog");
            __builder.AddAttribute(2010, "data-bs-backdrop", "static");
            __builder.AddAttribute(2011, "data-bs-keyboard", "false");
            __builder.AddAttribute(2012, "b-axiwzff9nj");
            __builder.OpenElement(2013, "div");
            __builder.AddAttribute(2014, "class", "modal-dialog");
            __builder.AddAttribute(2015, "role", "document");
            __builder.AddAttribute(2016, "b-axiwzff9nj");
            __builder.OpenElement(2017, "div");
            __builder.AddAttribute(2018, "class", "modal-content model-top-0");
            __builder.AddAttribute(2019, "b-axiwzff9nj");
            __builder.AddMarkupContent(2020, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Private Key Info</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(2021, "div");
            __builder.AddAttribute(2022, "class", "create-wallet-body");
            __builder.AddAttribute(2023, "b-axiwzff9nj");
            __builder.OpenElement(2024, "div");
            __builder.AddAttribute(2025, "class", "create-wallet-card");
            __builder.AddAttribute(2026, "b-axiwzff9nj");
            __builder.OpenElement(2027, "div");
            __builder.AddAttribute(2028, "class", "card-body");
            __builder.AddAttribute(2029, "b-axiwzff9nj");
            // Account details render only for an account with a non-empty PrivateKey. Otherwise
            // the dialog shows just the warnings and buttons.
            if (this.updateAccount != null && !string.IsNullOrEmpty(this.updateAccount.PrivateKey))
            {
                __builder.OpenElement(2030, "div");
                __builder.AddAttribute(2031, "class", "row");
                __builder.AddAttribute(2032, "b-axiwzff9nj");
                __builder.OpenElement(2033, "div");
                __builder.AddAttribute(2034, "class", "col-12");
                __builder.AddAttribute(2035, "b-axiwzff9nj");
                __builder.OpenElement(2036, "div");
                __builder.AddAttribute(2037, "class", "form-group basic");
                __builder.AddAttribute(2038, "b-axiwzff9nj");
                __builder.OpenElement(2039, "div");
                __builder.AddAttribute(2040, "class", "input-wrapper");
                __builder.AddAttribute(2041, "b-axiwzff9nj");
                __builder.AddMarkupContent(2042, "<label class=\"label\" b-axiwzff9nj>Name</label>\r\n                                            ");
                __builder.OpenElement(2043, "p");
                __builder.AddAttribute(2044, "class", "full-key");
                __builder.AddAttribute(2045, "b-axiwzff9nj");
                __builder.AddContent(2046, this.updateAccount.Name);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(2047, "\r\n                            ");
                __builder.OpenElement(2048, "div");
                __builder.AddAttribute(2049, "class", "row");
                __builder.AddAttribute(2050, "b-axiwzff9nj");
                __builder.OpenElement(2051, "div");
                __builder.AddAttribute(2052, "class", "col-12");
                __builder.AddAttribute(2053, "b-axiwzff9nj");
                __builder.OpenElement(2054, "div");
                __builder.AddAttribute(2055, "class", "form-group basic");
                __builder.AddAttribute(2056, "b-axiwzff9nj");
                __builder.OpenElement(2057, "div");
                __builder.AddAttribute(2058, "class", "input-wrapper");
                __builder.AddAttribute(2059, "b-axiwzff9nj");
                __builder.AddMarkupContent(2060, "<label class=\"label\" b-axiwzff9nj>Address</label>\r\n                                            ");
                __builder.OpenElement(2061, "p");
                __builder.AddAttribute(2062, "class", "full-key");
                __builder.AddAttribute(2063, "b-axiwzff9nj");
                __builder.AddContent(2064, this.updateAccount.Address);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(2065, "\r\n                                        ");
                __builder.OpenElement(2066, "button");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2067, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<System.Threading.Tasks.Task>(() => this.CopyToClipboard(this.updateAccount.Address))));
                __builder.AddAttribute(2068, "class", "btn-copy");
                __builder.AddAttribute(2069, "b-axiwzff9nj");
                __builder.AddMarkupContent(2070, "<ion-icon name=\"copy\" b-axiwzff9nj></ion-icon>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                // The key and its copy button appear only while isShowKey is true; the name and
                // address show either way.
                if (this.isShowKey)
                {
                    __builder.OpenElement(2071, "div");
                    __builder.AddAttribute(2072, "class", "row");
                    __builder.AddAttribute(2073, "b-axiwzff9nj");
                    __builder.OpenElement(2074, "div");
                    __builder.AddAttribute(2075, "class", "col-12");
                    __builder.AddAttribute(2076, "b-axiwzff9nj");
                    __builder.OpenElement(2077, "div");
                    __builder.AddAttribute(2078, "class", "form-group basic");
                    __builder.AddAttribute(2079, "b-axiwzff9nj");
                    __builder.OpenElement(2080, "div");
                    __builder.AddAttribute(2081, "class", "input-wrapper");
                    __builder.AddAttribute(2082, "b-axiwzff9nj");
                    __builder.AddMarkupContent(2083, "<label class=\"label\" b-axiwzff9nj>Private key</label>\r\n                                                ");
                    __builder.OpenElement(2084, "p");
                    __builder.AddAttribute(2085, "class", "full-key");
                    __builder.AddAttribute(2086, "b-axiwzff9nj");
                    __builder.AddContent(2087, this.updateAccount.PrivateKey);
                    __builder.CloseElement();
                    __builder.AddMarkupContent(2088, "\r\n                                                ");
                    __builder.OpenElement(2089, "button");
                    // The copy lambda reads updateAccount.PrivateKey at click time.
                    __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2090, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<System.Threading.Tasks.Task>(() => this.CopyToClipboard(this.updateAccount.PrivateKey))));
                    __builder.AddAttribute(2091, "class", "btn-copy");
                    __builder.AddAttribute(2092, "b-axiwzff9nj");
                    __builder.AddMarkupContent(2093, "<ion-icon name=\"copy\" b-axiwzff9nj></ion-icon>");
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
            }
            __builder.AddMarkupContent(2094, "<ul class=\"ul-waring image-listview flush left\" b-axiwzff9nj><li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                    <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>Absolutely do not reveal this key. Anyone with the private key can steal the assets held in your account.</div></div></div></div></li>\r\n                            <li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                    <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>Make sure no one is watching your screen.</div></div></div></div></li></ul>\r\n                        ");
            __builder.OpenElement(2095, "div");
            __builder.AddAttribute(2096, "class", "form-group basic");
            __builder.AddAttribute(2097, "b-axiwzff9nj");
            __builder.AddMarkupContent(2098, "<button type=\"button\" class=\"btn btn-secondary bt1\" data-bs-dismiss=\"modal\" b-axiwzff9nj>\r\n                                Cancel\r\n                            </button>");
            // One button toggles: ShowPrivateKeyNow while the key is hidden, HidePrivateKeyNow
            // while it is shown. Each branch has its own sequence numbers, so the diff replaces
            // the button when the flag flips.
            if (!this.isShowKey)
            {
                __builder.OpenElement(2099, "button");
                __builder.AddAttribute(2100, "type", "button");
                __builder.AddAttribute(2101, "class", "btn btn-warning w100-bt1");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2102, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ShowPrivateKeyNow)));
                __builder.AddAttribute(2103, "b-axiwzff9nj");
                __builder.AddMarkupContent(2104, "\r\n                                    Show Private key\r\n                                ");
                __builder.CloseElement();
            }
            else
            {
                __builder.OpenElement(2105, "button");
                __builder.AddAttribute(2106, "type", "button");
                __builder.AddAttribute(2107, "class", "btn btn-warning w100-bt1");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2108, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.HidePrivateKeyNow)));
                __builder.AddAttribute(2109, "b-axiwzff9nj");
                __builder.AddMarkupContent(2110, "\r\n                                    Hide Private key\r\n                                ");
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(2111, "\r\n");
            // DeleteAccountModel confirms removal of updateAccount, with the same private-key
            // guard as the key dialog.
            __builder.OpenElement(2112, "div");
            __builder.AddAttribute(2113, "class", "modal fade modalbox");
            __builder.AddAttribute(2114, "id", "DeleteAccountModel");
            __builder.AddAttribute(2115, "tabindex", "-1");
            __builder.AddAttribute(2116, "role", "dialog");
            __builder.AddAttribute(2117, "data-bs-backdrop", "static");
            __builder.AddAttribute(2118, "data-bs-keyboard", "false");
            __builder.AddAttribute(2119, "b-axiwzff9nj");
            __builder.OpenElement(2120, "div");
            __builder.AddAttribute(2121, "class", "modal-dialog");
            __builder.AddAttribute(2122, "role", "document");
            __builder.AddAttribute(2123, "b-axiwzff9nj");
            __builder.OpenElement(2124, "div");
            __builder.AddAttribute(2125, "class", "modal-content model-top-0");
            __builder.AddAttribute(2126, "b-axiwzff9nj");
            __builder.AddMarkupContent(2127, "<div class=\"section create-wallet-header\" b-axiwzff9nj><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" b-axiwzff9nj></ion-icon>\r\n                <div class=\"w-100\" b-axiwzff9nj><h1 class=\"create-wallet-header-title\" b-axiwzff9nj>Delete Account</h1></div>\r\n                <a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a></div>\r\n            ");
            __builder.OpenElement(2128, "div");
            __builder.AddAttribute(2129, "class", "create-wallet-body");
            __builder.AddAttribute(2130, "b-axiwzff9nj");
            __builder.OpenElement(2131, "div");
            __builder.AddAttribute(2132, "class", "create-wallet-card");
            __builder.AddAttribute(2133, "b-axiwzff9nj");
            __builder.OpenElement(2134, "div");
            __builder.AddAttribute(2135, "class", "card-body");
            __builder.AddAttribute(2136, "b-axiwzff9nj");
            if (this.updateAccount != null && !string.IsNullOrEmpty(this.updateAccount.PrivateKey))
            {
                __builder.OpenElement(2137, "div");
                __builder.AddAttribute(2138, "class", "row");
                __builder.AddAttribute(2139, "b-axiwzff9nj");
                __builder.OpenElement(2140, "div");
                __builder.AddAttribute(2141, "class", "col-12");
                __builder.AddAttribute(2142, "b-axiwzff9nj");
                __builder.OpenElement(2143, "div");
                __builder.AddAttribute(2144, "class", "form-group basic");
                __builder.AddAttribute(2145, "b-axiwzff9nj");
                __builder.OpenElement(2146, "div");
                __builder.AddAttribute(2147, "class", "input-wrapper");
                __builder.AddAttribute(2148, "b-axiwzff9nj");
                __builder.AddMarkupContent(2149, "<label class=\"label\" b-axiwzff9nj>Name</label>\r\n                                            ");
                __builder.OpenElement(2150, "p");
                __builder.AddAttribute(2151, "class", "full-key");
                __builder.AddAttribute(2152, "b-axiwzff9nj");
                __builder.AddContent(2153, this.updateAccount.Name);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(2154, "\r\n                            ");
                __builder.OpenElement(2155, "div");
                __builder.AddAttribute(2156, "class", "row");
                __builder.AddAttribute(2157, "b-axiwzff9nj");
                __builder.OpenElement(2158, "div");
                __builder.AddAttribute(2159, "class", "col-12");
                __builder.AddAttribute(2160, "b-axiwzff9nj");
                __builder.OpenElement(2161, "div");
                __builder.AddAttribute(2162, "class", "form-group basic");
                __builder.AddAttribute(2163, "b-axiwzff9nj");
                __builder.OpenElement(2164, "div");
                __builder.AddAttribute(2165, "class", "input-wrapper");
                __builder.AddAttribute(2166, "b-axiwzff9nj");
                __builder.AddMarkupContent(2167, "<label class=\"label\" b-axiwzff9nj>Address</label>\r\n                                            ");
                __builder.OpenElement(2168, "p");
                __builder.AddAttribute(2169, "class", "full-key");
                __builder.AddAttribute(2170, "b-axiwzff9nj");
                __builder.AddContent(2171, this.updateAccount.Address);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(2172, "\r\n                                        ");
                __builder.OpenElement(2173, "button");
                __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2174, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Func<System.Threading.Tasks.Task>(() => this.CopyToClipboard(this.updateAccount.Address))));
                __builder.AddAttribute(2175, "class", "btn-copy");
                __builder.AddAttribute(2176, "b-axiwzff9nj");
                __builder.AddMarkupContent(2177, "<ion-icon name=\"copy\" b-axiwzff9nj></ion-icon>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
            }
            __builder.AddMarkupContent(2178, "<ul class=\"ul-waring image-listview flush left\" b-axiwzff9nj><li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                    <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>We can\u0027t restore your account after deletion.</div></div></div></div></li>\r\n                            <li b-axiwzff9nj><div class=\"item\" b-axiwzff9nj><div class=\"box-icon-waring\" b-axiwzff9nj><ion-icon name=\"warning-outline\" role=\"img\" class=\"md hydrated icon-waring\" aria-label=\"key outline\" b-axiwzff9nj></ion-icon></div>\r\n                                    <div class=\"in\" b-axiwzff9nj><div b-axiwzff9nj><div class=\"text-waring\" b-axiwzff9nj>Your assets are stored and restored via a Private key. Please save the Private key first.</div></div></div></div></li></ul>\r\n                        ");
            __builder.OpenElement(2179, "div");
            __builder.AddAttribute(2180, "class", "form-group basic");
            __builder.AddAttribute(2181, "b-axiwzff9nj");
            __builder.OpenElement(2182, "div");
            __builder.AddAttribute(2183, "class", "form-check");
            __builder.AddAttribute(2184, "b-axiwzff9nj");
            __builder.OpenElement(2185, "input");
            __builder.AddAttribute(2186, "class", "form-check-input accept-opacity");
            __builder.AddAttribute(2187, "type", "radio");
            __builder.AddAttribute(2188, "checked", this.isConfirmDeleteAccount);
            // The radio and its label both call ConfirmDeleteAccount. The label has no for
            // attribute and does not wrap the radio, so without its own handler a click on the
            // text would not reach the radio.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2189, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ConfirmDeleteAccount)));
            __builder.AddAttribute(2190, "b-axiwzff9nj");
            __builder.CloseElement();
            __builder.AddMarkupContent(2191, "\r\n                                ");
            __builder.OpenElement(2192, "label");
            __builder.AddAttribute(2193, "class", "form-check-label accept-opacity");
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2194, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.ConfirmDeleteAccount)));
            __builder.AddAttribute(2195, "b-axiwzff9nj");
            __builder.AddMarkupContent(2196, "\r\n                                    I understand the problems you may encounter.\r\n                                ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(2197, "\r\n                        ");
            __builder.OpenElement(2198, "div");
            __builder.AddAttribute(2199, "class", "form-group basic");
            __builder.AddAttribute(2200, "b-axiwzff9nj");
            __builder.AddMarkupContent(2201, "<button type=\"button\" class=\"btn btn-secondary bt1\" data-bs-dismiss=\"modal\" b-axiwzff9nj>\r\n                                Cancel\r\n                            </button>\r\n                            ");
            __builder.OpenElement(2202, "button");
            __builder.AddAttribute(2203, "type", "button");
            __builder.AddAttribute(2204, "class", "btn btn-warning w100-bt1");
            // Delete is disabled while isDisabledDeleteAccount is true; otherwise it calls
            // DeleteAccountNow.
            __builder.AddAttribute(2205, "disabled", this.isDisabledDeleteAccount);
            __builder.AddAttribute<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(2206, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(this.DeleteAccountNow)));
            __builder.AddAttribute(2207, "b-axiwzff9nj");
            __builder.AddMarkupContent(2208, "\r\n                                Delete\r\n                            ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(2209, "\r\n");
            // HistoyTokenModel shows a title for assetCurrent and, while isLoading is true, a
            // Loading line.
            __builder.OpenElement(2210, "div");
            __builder.AddAttribute(2211, "class", "modal fade modalbox");
            __builder.AddAttribute(2212, "id", "HistoyTokenModel");
            __builder.AddAttribute(2213, "tabindex", "-1");
            __builder.AddAttribute(2214, "role", "dialog");
            __builder.AddAttribute(2215, "data-bs-backdrop", "static");
            __builder.AddAttribute(2216, "data-bs-keyboard", "false");
            __builder.AddAttribute(2217, "b-axiwzff9nj");
            __builder.OpenElement(2218, "div");
            __builder.AddAttribute(2219, "class", "modal-dialog");
            __builder.AddAttribute(2220, "role", "document");
            __builder.AddAttribute(2221, "b-axiwzff9nj");
            __builder.OpenElement(2222, "div");
            __builder.AddAttribute(2223, "class", "modal-content model-top-0");
            __builder.AddAttribute(2224, "b-axiwzff9nj");
            __builder.OpenElement(2225, "div");
            __builder.AddAttribute(2226, "class", "section create-wallet-header");
            __builder.AddAttribute(2227, "b-axiwzff9nj");
            // The back arrow dismisses this dialog and reopens depositActionSheet.
            __builder.AddMarkupContent(2228, "<ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\" data-bs-toggle=\"modal\" data-bs-target=\"#depositActionSheet\" b-axiwzff9nj></ion-icon>\r\n                ");
            __builder.OpenElement(2229, "div");
            __builder.AddAttribute(2230, "class", "w-100");
            __builder.AddAttribute(2231, "b-axiwzff9nj");
            // The title needs assetCurrent. When it is null, the header shows only the back arrow
            // and the close icon.
            if (this.assetCurrent != null)
            {
                __builder.OpenElement(2232, "h1");
                __builder.AddAttribute(2233, "class", "create-wallet-header-title");
                __builder.AddAttribute(2234, "b-axiwzff9nj");
                __builder.AddMarkupContent(2235, "\r\n                            History\r\n                            ");
                __builder.AddContent(2236, this.assetCurrent.Name);
                __builder.AddContent(2237, " (");
                __builder.AddContent(2238, this.assetCurrent.Symbol);
                __builder.AddMarkupContent(2239, ")\r\n                        ");
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(2240, "\r\n                ");
            __builder.AddMarkupContent(2241, "<a data-bs-dismiss=\"modal\" b-axiwzff9nj><ion-icon name=\"close\" class=\"close-icon\" b-axiwzff9nj></ion-icon></a>");
            __builder.CloseElement();
            __builder.AddMarkupContent(2242, "\r\n            ");
            __builder.OpenElement(2243, "div");
            __builder.AddAttribute(2244, "class", "create-wallet-body");
            __builder.AddAttribute(2245, "b-axiwzff9nj");
            __builder.OpenElement(2246, "div");
            __builder.AddAttribute(2247, "class", "create-wallet-card");
            __builder.AddAttribute(2248, "b-axiwzff9nj");
            __builder.OpenElement(2249, "div");
            __builder.AddAttribute(2250, "class", "card-body");
            __builder.AddAttribute(2251, "b-axiwzff9nj");
            // When isLoading is false, the card body renders nothing.
            if (this.isLoading)
            {
                __builder.AddMarkupContent(2252, "<p b-axiwzff9nj>Loading</p>");
            }
            // Six closes end card-body, create-wallet-card, create-wallet-body, modal-content,
            // modal-dialog and HistoyTokenModel, the last element of the layout.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            }
        }
    }
}
