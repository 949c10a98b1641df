/*
 * Renders the signed-in user's gift cards as two Bootstrap tabs, unused and used, plus a gift info
 * action sheet and a send modal, with the render tree built by hand in BuildRenderTree and its
 * helpers. OnInitialized starts two paged GetMyProduct requests: status 1 fills GiftUnused and
 * status 2 fills GiftUsed, and each request appends a page and recomputes that tab's Load More
 * flag. Clicking a card stores it in itemSelected and opens the info sheet through JavaScript,
 * where the card can be chosen into Selected or marked used through AppService. The send modal
 * lists Selected and checks the receiver, which is typed or scanned into the static Receiver
 * field. SendGift then posts the chosen ids, clears the selection and reloads the unused list from
 * page 1.
 */
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Newtonsoft.Json;

namespace VelteVik.Components.Pages;

/// <summary>
/// The page is reached at /myproduct and is rendered inside MainLayout.
/// </summary>
[Microsoft.AspNetCore.Components.Layout(typeof(VelteVik.Components.Layout.MainLayout))]
[Route("/myproduct")]
public class MyGift : ComponentBase
{
    /// <summary>
    /// Cards of the Unused tab, filled by status 1 requests. Pages are appended, so the list must
    /// be replaced with a new one before page 1 is loaded again, as OnInitialized and SendGift do.
    /// </summary>
    private List<ProductRespone> GiftUnused = new();
    /// <summary>
    /// Cards of the Used tab, filled by status 2 requests and appended page by page in the same
    /// way.
    /// </summary>
    private List<ProductRespone> GiftUsed = new();
    /// <summary>
    /// Gifts chosen for sending. Membership is tested with List.Contains, so the same item objects
    /// that the tab lists hold are the ones added and removed here.
    /// </summary>
    private List<ProductRespone> Selected = new();
    /// <summary>
    /// Page size shared by both tabs. It is passed to every request and used in both Load More
    /// checks.
    /// </summary>
    private int pageSize = 10;
    /// <summary>
    /// Last loaded page of the Used tab (status 2). NextPage advances it.
    /// </summary>
    private int pageIndex = 1;
    /// <summary>
    /// Last loaded page of the Unused tab (status 1). NextPage1 advances it.
    /// </summary>
    private int pageIndex1 = 1;
    /// <summary>
    /// Card shown in the GiftInfo sheet. It starts as an empty object, so the sheet can render
    /// before any card has been clicked.
    /// </summary>
    private ProductRespone itemSelected = new();
    /// <summary>
    /// Chooses between the Unchoose and Choose buttons in the info sheet. ShowInfo sets it from
    /// Selected, and the add and remove handlers flip it.
    /// </summary>
    private bool isSelected = true;


    /// <summary>
    /// Message shown under the receiver input. It is empty when the input is empty or passes the
    /// address check.
    /// </summary>
    private string receiverValidate = "";
    /// <summary>
    /// Bound to the Send button's disabled attribute, so true means the button cannot be clicked.
    /// Only oninputReceiver sets it to false, and only for a non-empty receiver that passes the
    /// check.
    /// </summary>
    private bool isActiveSend = true;
    /// <summary>
    /// Static so that the static JS-invokable UpdateScanQRReceiver can write it. Being static, it
    /// is shared by every instance of this component.
    /// </summary>
    static string Receiver = "";

    [Inject]
    private EventService EventService { set; get; }
    [Inject]
    IAppServices AppService { set; get; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    /// <summary>
    /// The Bootstrap tab links target giftUnused and giftUsed. These must match the tab pane ids
    /// rendered in RenderUnusedTab and RenderUsedTab.
    /// </summary>
    private const string TabsHeaderMarkup =
        "<div class=\"extraHeader\"><div style=\"width:100%\"><h4 class=\"title custom-title\">Gift card</h4></div>\r\n        <ul class=\"nav nav-tabs lined\" role=\"tablist\"><li class=\"nav-item\"><a class=\"nav-link active\" data-bs-toggle=\"tab\" href=\"#giftUnused\" role=\"tab\">\r\n                    Unused\r\n                </a></li>\r\n            <li class=\"nav-item\"><a class=\"nav-link\" data-bs-toggle=\"tab\" href=\"#giftUsed\" role=\"tab\">\r\n                    Used\r\n                </a></li></ul></div>\r\n    ";

    /// <summary>
    /// Shown in place of the card grid when GiftUnused is null or empty.
    /// </summary>
    private const string UnusedNoDataMarkup =
        "<div class=\"row\"><div class=\"col-12 mt-2 mb-2 transparent\"><p class=\"text-danger transparent w-100\">\r\n                                        No data\r\n                                    </p></div></div>";

    /// <summary>
    /// Shown in place of the card grid when GiftUsed is null or empty.
    /// </summary>
    private const string UsedNoDataMarkup =
        "<div class=\"row\"><div class=\"col-12 mt-2 mb-2 transparent\"><p class=\"text-danger transparent w-100\">\r\n                                No data\r\n                            </p></div></div>";

    /// <summary>
    /// This button opens the send modal purely through Bootstrap data attributes; its
    /// data-bs-target must match the SendGiftModel id set in RenderSendGiftModal.
    /// </summary>
    private const string SendSelectedButtonMarkup =
        "<button type=\"button\" class=\"btn btn-outline-warning SelectedGift-btn\" data-bs-toggle=\"modal\" data-bs-target=\"#SendGiftModel\"><ion-icon name=\"paper-plane-outline\"></ion-icon>\r\n                                Send\r\n                            </button>";

    /// <summary>
    /// Header of the send modal. Both the back icon and the close link dismiss the modal through
    /// data-bs-dismiss.
    /// </summary>
    private const string SendGiftHeaderMarkup =
        "<div class=\"section create-wallet-header\"><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\" data-bs-dismiss=\"modal\"></ion-icon>\r\n                <div class=\"w-100\"><h1 class=\"create-wallet-header-title\">Send Gift</h1></div>\r\n                <a data-bs-dismiss=\"modal\"><ion-icon name=\"close\" class=\"close-icon\"></ion-icon></a></div>\r\n            ";

    /// <summary>
    /// Builds the whole page by hand. Blazor diffs renders by sequence number, so each call site
    /// keeps its own fixed number, and the numbers continue across the helper methods. Any element
    /// added later needs a number not used anywhere else in this tree.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "section mt-top");
        builder.AddMarkupContent(2, TabsHeaderMarkup);
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "mt-top-2");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "tab-content mt-2 full-height-60");
        // The two panes must be emitted in this order inside the tab-content div, and the
        // numbering continues from RenderUnusedTab (up to 56) into RenderUsedTab (from 58).
        RenderUnusedTab(builder);
        builder.AddMarkupContent(57, "\r\n            ");
        RenderUsedTab(builder);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(95, "\r\n");
        // The two modals are siblings of the section div, so they are rendered even when both
        // lists are empty.
        RenderGiftInfoModal(builder);

        builder.AddMarkupContent(158, "\r\n");
        RenderSendGiftModal(builder);
    }

    /// <summary>
    /// Builds the Unused pane. It holds a scrollable grid taking 90% of the height, followed by the
    /// bar for chosen gifts. Inside the loop the same sequence numbers are reused on every pass,
    /// which is how Blazor expects repeated content to be emitted.
    /// </summary>
    private void RenderUnusedTab(RenderTreeBuilder builder)
    {
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "tab-pane fade show active");
        builder.AddAttribute(9, "id", "giftUnused");
        builder.AddAttribute(10, "role", "tabpanel");
        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "style", "position: relative; height:100vh");
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "style", "height:90%;overflow:auto");

        // The null check guards against the list being reset to null; OnInitialized and SendGift
        // only ever replace it with an empty list.
        if (GiftUnused != null && GiftUnused.Count > 0)
        {
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "row");
            foreach (var item in GiftUnused)
            {
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "col-6 mt-2");
                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", "card card-with-icon");
                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "class", "card-body text-center");
                // The click is captured per item through the lambda, so each card opens the sheet
                // for its own gift.
                builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ShowInfo(item)));

                builder.OpenElement(24, "div");
                builder.AddAttribute(25, "class", "card-icon mb-2");
                builder.OpenElement(26, "img");
                builder.AddAttribute(27, "src", item.Image);
                builder.AddAttribute(28, "alt", "img");
                builder.AddAttribute(29, "class", "imaged w-100");
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(30, "\r\n                                                ");
                builder.OpenElement(31, "h3");
                builder.AddAttribute(32, "class", "card-titlde mb-1");
                builder.AddContent(33, item.Name);
                builder.CloseElement();

                builder.AddMarkupContent(34, "\r\n                                                ");
                builder.OpenElement(35, "p");
                builder.AddContent(36, item.Price);
                builder.AddContent(37, " | ");
                // Formats the USD price with two decimals and group separators, following the
                // current culture; for example 1234.5 becomes 1,234.50 under an English culture.
                builder.AddContent(38, string.Format("{0:N2}", item.PriceUsd));
                builder.AddContent(39, " USD");
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.AddMarkupContent(40, "\r\n                            ");
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "row");
            // GetMyProduct sets isLoadmore1 after each status 1 page arrives, so the button
            // disappears once the last page has been loaded.
            if (isLoadmore1)
            {
                builder.OpenElement(43, "div");
                builder.AddAttribute(44, "class", "col-12 mt-2 mb-2");
                builder.OpenElement(45, "button");
                builder.AddAttribute(46, "type", "button");
                builder.AddAttribute(47, "class", "btn btn-warning btn-block");
                builder.AddAttribute(48, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage1));
                builder.AddContent(49, "Load More");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
        else
        {
            builder.AddMarkupContent(50, UnusedNoDataMarkup);
        }
        builder.CloseElement();

        // The bar showing how many gifts are chosen appears as soon as Selected has one entry. It
        // sits outside the scrolling div, so it stays visible while the grid scrolls.
        if (Selected.Count > 0)
        {
            builder.OpenElement(51, "div");
            builder.AddAttribute(52, "class", "SelectedGift");
            builder.AddMarkupContent(53, "\r\n                            You have chosen ");
            builder.AddContent(54, Selected.Count);
            builder.AddMarkupContent(55, " gifts\r\n                            ");
            builder.AddMarkupContent(56, SendSelectedButtonMarkup);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Builds the Used pane in the same way as the Unused one, but without the height wrapper and
    /// the chosen-gifts bar. Here the click handler sits on the card element rather than on its
    /// body.
    /// </summary>
    private void RenderUsedTab(RenderTreeBuilder builder)
    {
        builder.OpenElement(58, "div");
        builder.AddAttribute(59, "class", "tab-pane fade");
        builder.AddAttribute(60, "id", "giftUsed");
        builder.AddAttribute(61, "role", "tabpanel");

        if (GiftUsed != null && GiftUsed.Count > 0)
        {
            builder.OpenElement(62, "div");
            builder.AddAttribute(63, "class", "row");
            foreach (var item in GiftUsed)
            {
                builder.OpenElement(64, "div");
                builder.AddAttribute(65, "class", "col-6 mt-2");
                builder.OpenElement(66, "div");
                builder.AddAttribute(67, "class", "card card-with-icon");
                builder.AddAttribute(68, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ShowInfo(item)));
                builder.OpenElement(69, "div");
                builder.AddAttribute(70, "class", "card-body text-center");

                builder.OpenElement(71, "div");
                builder.AddAttribute(72, "class", "card-icon mb-2");
                builder.OpenElement(73, "img");
                builder.AddAttribute(74, "src", item.Image);
                builder.AddAttribute(75, "alt", "img");
                builder.AddAttribute(76, "class", "imaged w-100");
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(77, "\r\n                                        ");
                builder.OpenElement(78, "h3");
                builder.AddAttribute(79, "class", "card-titlde mb-1");
                builder.AddContent(80, item.Name);
                builder.CloseElement();

                builder.AddMarkupContent(81, "\r\n                                        ");
                builder.OpenElement(82, "p");
                builder.AddContent(83, item.Price);
                builder.AddContent(84, " | ");
                builder.AddContent(85, string.Format("{0:N2}", item.PriceUsd));
                builder.AddContent(86, " USD");
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            // Set by GetMyProduct for status 2 and cleared by NextPage when no pages remain.
            if (isLoadmore)
            {
                builder.OpenElement(87, "div");
                builder.AddAttribute(88, "class", "section mt-2 mb-2");
                builder.OpenElement(89, "button");
                builder.AddAttribute(90, "type", "button");
                builder.AddAttribute(91, "class", "btn btn-warning btn-block");
                builder.AddAttribute(92, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage));
                builder.AddContent(93, "Load More");
                builder.CloseElement();
                builder.CloseElement();
            }
        }
        else
        {
            builder.AddMarkupContent(94, UsedNoDataMarkup);
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Builds the GiftInfo action sheet for itemSelected. ShowInfo opens it through the OpenModel
    /// JavaScript function, so the id GiftInfo must match the one passed there.
    /// </summary>
    private void RenderGiftInfoModal(RenderTreeBuilder builder)
    {
        builder.OpenElement(96, "div");
        builder.AddAttribute(97, "class", "modal fade action-sheet");
        builder.AddAttribute(98, "id", "GiftInfo");
        builder.AddAttribute(99, "tabindex", "-1");
        builder.AddAttribute(100, "role", "dialog");
        builder.OpenElement(101, "div");
        builder.AddAttribute(102, "class", "modal-dialog");
        builder.AddAttribute(103, "role", "document");
        builder.OpenElement(104, "div");
        builder.AddAttribute(105, "class", "modal-content");

        builder.OpenElement(106, "div");
        builder.AddAttribute(107, "class", "modal-header");
        builder.OpenElement(108, "h5");
        builder.AddAttribute(109, "class", "modal-title");
        // On the first render this shows the empty placeholder object's name.
        builder.AddContent(110, itemSelected.Name);
        builder.CloseElement();
        builder.AddMarkupContent(111, "\r\n                ");
        builder.AddMarkupContent(112, "<a class=\"closeModel\" data-bs-dismiss=\"modal\"><ion-icon name=\"close\" class=\"close-icon\"></ion-icon></a>");
        builder.CloseElement();

        builder.AddMarkupContent(113, "\r\n            ");
        builder.OpenElement(114, "div");
        builder.AddAttribute(115, "class", "modal-body");
        builder.OpenElement(116, "div");
        builder.AddAttribute(117, "class", "action-sheet-content");
        builder.OpenElement(118, "div");
        builder.AddAttribute(119, "class", "row");
        // The QR code is drawn into giftCodeContainer by the generateQrCode call in ShowInfo. The
        // id must stay the same in both places, and this markup must stay outside any
        // Blazor-managed content so the drawn code is not replaced by diffing.
        builder.AddMarkupContent(120, "<div class=\"col-12\"><div id=\"giftCodeContainer\" class=\"imaged square w140 qrcode-css\"></div></div>\r\n                        ");

        builder.OpenElement(121, "div");
        builder.AddAttribute(122, "class", "col-12");
        builder.OpenElement(123, "div");
        builder.AddAttribute(124, "class", "form-group basic");
        // The code text and the copy button appear only when the item has a code. The copy handler
        // reads itemSelected.Code at click time, not at render time.
        if (itemSelected != null && itemSelected.Code != null)
        {
            builder.OpenElement(125, "p");
            builder.AddAttribute(126, "class", "full-address");
            builder.AddMarkupContent(127, "\r\n                                        Gift code:\r\n                                        ");
            builder.OpenElement(128, "span");
            builder.AddAttribute(129, "class", "codeUser");
            builder.AddContent(130, itemSelected.Code);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(131, "\r\n                                    ");
            builder.OpenElement(132, "button");
            builder.AddAttribute(133, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyToClipboard(itemSelected.Code)));
            builder.AddAttribute(134, "class", "btn-copy");
            builder.AddMarkupContent(135, "<ion-icon name=\"copy\"></ion-icon>");
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        // The choose and mark-used actions appear only for items whose Status is 1, the same value
        // the unused list is requested with.
        if (itemSelected != null && itemSelected.Status == 1)
        {
            builder.OpenElement(136, "div");
            builder.AddAttribute(137, "class", "col-12");
            if (isSelected)
            {
                builder.OpenElement(138, "button");
                builder.AddAttribute(139, "type", "button");
                builder.AddAttribute(140, "class", "btn btn-text-primary shadowed me-1 mb-1");
                // Unchoose passes itemSelected to the shared remove handler that the send modal's
                // trash buttons also use.
                builder.AddAttribute(141, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ReoveToSelected(itemSelected)));
                builder.AddMarkupContent(142, "<ion-icon name=\"close-outline\"></ion-icon>\r\n                                        Unchoose\r\n                                    ");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(143, "button");
                builder.AddAttribute(144, "type", "button");
                builder.AddAttribute(145, "class", "btn btn-text-primary shadowed me-1 mb-1");
                builder.AddAttribute(146, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddToSelected));
                builder.AddMarkupContent(147, "<ion-icon name=\"checkbox-outline\"></ion-icon>\r\n                                        Choose\r\n                                    ");
                builder.CloseElement();
            }

            // TickUse 1 shows the button that clears the used mark; any other value shows the
            // button that sets it.
            if (itemSelected.TickUse == 1)
            {
                builder.OpenElement(148, "button");
                builder.AddAttribute(149, "type", "button");
                builder.AddAttribute(150, "class", "btn btn-text-primary shadowed me-1 mb-1");
                builder.AddAttribute(151, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, UnmarkedUsed));
                builder.AddMarkupContent(152, "<ion-icon name=\"close-outline\"></ion-icon>\r\n                                        Unmarked used\r\n                                    ");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(153, "button");
                builder.AddAttribute(154, "type", "button");
                builder.AddAttribute(155, "class", "btn btn-text-primary shadowed me-1 mb-1");
                builder.AddAttribute(156, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, MarkedUsed));
                builder.AddMarkupContent(157, "<ion-icon name=\"checkbox-outline\"></ion-icon>\r\n                                        marked used\r\n                                    ");
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Builds the send modal. A static backdrop and disabled keyboard mean it closes only through
    /// its header links or the CloseModel calls in ReoveToSelected and SendGift.
    /// </summary>
    private void RenderSendGiftModal(RenderTreeBuilder builder)
    {
        builder.OpenElement(159, "div");
        builder.AddAttribute(160, "class", "modal fade modalbox");
        builder.AddAttribute(161, "id", "SendGiftModel");
        builder.AddAttribute(162, "tabindex", "-1");
        builder.AddAttribute(163, "role", "dialog");
        builder.AddAttribute(164, "data-bs-backdrop", "static");
        builder.AddAttribute(165, "data-bs-keyboard", "false");
        builder.OpenElement(166, "div");
        builder.AddAttribute(167, "class", "modal-dialog");
        builder.AddAttribute(168, "role", "document");
        builder.OpenElement(169, "div");
        builder.AddAttribute(170, "class", "modal-content model-top-0");
        builder.AddMarkupContent(171, SendGiftHeaderMarkup);
        builder.OpenElement(172, "div");
        builder.AddAttribute(173, "class", "modal-body transactions");
        builder.AddAttribute(174, "style", "padding:0px;");

        // With nothing selected the modal body stays empty. ReoveToSelected closes the modal when
        // the last gift is removed.
        if (Selected.Count > 0)
        {
            builder.OpenElement(175, "div");
            builder.AddAttribute(176, "class", "tab-content mt-2 full-height-60");
            foreach (var item in Selected)
            {
                builder.OpenElement(177, "div");
                builder.AddAttribute(178, "class", "item");

                builder.OpenElement(179, "div");
                builder.AddAttribute(180, "class", "detail");
                builder.OpenElement(181, "img");
                builder.AddAttribute(182, "src", item.Image);
                builder.AddAttribute(183, "alt", "img");
                builder.AddAttribute(184, "class", "image-block imaged w48");
                builder.CloseElement();
                builder.AddMarkupContent(185, "\r\n                                    ");
                builder.OpenElement(186, "div");
                builder.OpenElement(187, "strong");
                builder.AddContent(188, item.Name);
                builder.CloseElement();
                builder.AddMarkupContent(189, "\r\n                                        ");
                builder.OpenElement(190, "p");
                builder.AddContent(191, item.Price);
                builder.AddContent(192, " | $ ");
                // Unlike the tab cards, the USD price here is printed without N2 formatting.
                builder.AddContent(193, item.PriceUsd);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(194, "\r\n                                ");
                builder.OpenElement(195, "div");
                builder.AddAttribute(196, "class", "right");
                builder.OpenElement(197, "div");
                builder.AddAttribute(198, "class", "right-action-form");
                builder.OpenElement(199, "button");
                builder.AddAttribute(200, "class", "right-action-btn right-action-btn-delete");
                // Each row's trash button removes that row's item from Selected, which also
                // triggers the modal close when the count reaches zero.
                builder.AddAttribute(201, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ReoveToSelected(item)));
                builder.AddMarkupContent(202, "<ion-icon name=\"trash-outline\"></ion-icon>");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
            builder.CloseElement();

            builder.AddMarkupContent(203, "\r\n                    ");
            builder.OpenElement(204, "div");
            builder.AddAttribute(205, "class", "cart-confirm-bottom");
            builder.OpenElement(206, "div");
            builder.AddAttribute(207, "class", "w100-bt1");
            builder.OpenElement(208, "div");
            builder.AddAttribute(209, "class", "form-group basic");
            builder.AddAttribute(210, "style", "padding-left:5px;");
            builder.OpenElement(211, "div");
            builder.AddAttribute(212, "class", "input-wrapper");
            builder.OpenElement(213, "div");
            builder.AddAttribute(214, "class", "input-group");

            builder.OpenElement(215, "input");
            builder.AddAttribute(216, "type", "text");
            builder.AddAttribute(217, "class", "form-control");
            builder.AddAttribute(218, "style", "color:white;font-size:12px;padding-right:0px");
            builder.AddAttribute(219, "id", "receiverSend");
            builder.AddAttribute(220, "placeholder", "Receiver");
            // oninput runs on every keystroke and does the address check. The value and onchange
            // pair below is the usual two-way binding, which writes Receiver again when the field
            // loses focus.
            builder.AddAttribute(221, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, oninputReceiver));
            builder.AddAttribute(222, "value", BindConverter.FormatValue(Receiver));
            builder.AddAttribute(223, "onchange", EventCallback.Factory.CreateBinder(this, value => Receiver = value, Receiver));
            // Tells the renderer that the onchange binder updates the value attribute, so Blazor
            // does not overwrite what the user is typing.
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();

            builder.AddMarkupContent(224, "\r\n                                        ");
            builder.AddMarkupContent(225, "<i class=\"clear-input\"><ion-icon name=\"close-circle\"></ion-icon></i>\r\n                                        ");
            builder.OpenElement(226, "span");
            builder.AddAttribute(227, "class", "input-group-text");
            // Clicking the scan icon starts the QR scanner. The scanned address comes back through
            // UpdateScanQRReceiver.
            builder.AddAttribute(228, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ScanQRReceiver));
            builder.AddMarkupContent(229, "<ion-icon name=\"scan-outline\" style=\"color:white\"></ion-icon>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(230, "\r\n                                ");
            builder.OpenElement(231, "label");
            builder.AddAttribute(232, "class", "validation-red");
            builder.AddContent(233, receiverValidate);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(234, "\r\n                        ");
            builder.OpenElement(235, "button");
            builder.AddAttribute(236, "class", "btn btn-warning bt1");
            builder.AddAttribute(237, "style", "margin-left:10px;");
            // A bool attribute value true renders disabled, and false leaves the attribute out.
            builder.AddAttribute(238, "disabled", isActiveSend);
            builder.AddAttribute(239, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SendGift));
            builder.AddMarkupContent(240, "<ion-icon name=\"paper-plane-outline\"></ion-icon> Send\r\n                        ");
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Resets both lists and page counters before starting both requests. The two GetMyProduct
    /// calls are not awaited, so they run at the same time and each fills its own list when it
    /// finishes.
    /// </summary>
    protected override void OnInitialized()
    {

        isActiveSend = true;
        GiftUnused = new();
        GiftUsed = new();
        pageIndex = 1;
        pageIndex1 = 1;
        GetMyProduct(1, pageSize, pageIndex1);
        GetMyProduct(2, pageSize, pageIndex);
    }

    /// <summary>
    /// Fetches one page of the user's products and appends it to the list chosen by Status, where 1
    /// means GiftUnused and any other value means GiftUsed. It does nothing unless a user and an
    /// active account are set in Setting. It is async void, so callers cannot await it, and the
    /// result is rendered by its own StateHasChanged call.
    /// </summary>
    private async void GetMyProduct(int Status, int pageSize, int pageIndex)
    {
        if (Setting.UserBasicDetail != null && Setting.accountActive != null)
        {
            // Locks the UI before the request. Every path that reaches the request unlocks it
            // again: the catch block, the success block and the final call after the if.
            LockUI();

            MyProduct model = new();
            model.Status = Status;
            model.PageSize = pageSize;
            model.PageIndex = pageIndex;
            model.MemberId = Setting.UserBasicDetail.UserID;
            model.UserAccountId = Setting.accountActive.AccountId;

            GetMyProductPageResponse respone;
            try
            {
                respone = await AppService.GetMyProduct(model);
            }
            catch (Exception)
            {
                // When the request throws, the UI is unlocked and a message is shown; the list and
                // page counter keep their values.
                UnLockUI();
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                return;
            }
            // When a response is unsuccessful or has no data, nothing is added and no re-render is
            // requested; only the unlock below runs.
            if (respone.IsSuccess && respone.data != null && respone.data.data != null)
            {
                if (Status == 1)
                {
                    GiftUnused.AddRange(respone.data.data);
                    TotalItem1 = respone.data.totalItem;
                    // Both branches test the page that was just loaded. For status 1 the field
                    // pageIndex1 is used, because the parameter pageIndex shadows the field for
                    // status 2. With pageSize 10 and totalItem 25, pages 1 and 2 give 10<25 and
                    // 20<25, so Load More shows. Page 3 gives 30<25, so it is hidden.
                    isLoadmore1 = pageIndex1 * pageSize < TotalItem1;
                }
                else
                {
                    GiftUsed.AddRange(respone.data.data);
                    TotalItem = respone.data.totalItem;
                    // For status 2 the parameter pageIndex carries the page just loaded. For
                    // example, page 2 of size 10 with totalItem 15 gives 20<15, which is false, so
                    // Load More is hidden.
                    isLoadmore = pageIndex * pageSize < TotalItem;
                }
                UnLockUI();
                StateHasChanged();
            }
            UnLockUI();
        }



    }

    /// <summary>
    /// Total item counts reported by the server for the Used (TotalItem) and Unused (TotalItem1)
    /// lists, with the matching Load More flags below.
    /// </summary>
    private int TotalItem;
    private int TotalItem1;
    private bool isLoadmore;
    private bool isLoadmore1;
    /// <summary>
    /// Loads the next Used page when more items remain. For example, with pageIndex 1, size 10 and
    /// TotalItem 15, the check 10&lt;15 is true, so page 2 is requested; afterwards 20&lt;15 is
    /// false, and a click only hides the button.
    /// </summary>
    void NextPage()
    {
        if (pageIndex * pageSize < TotalItem)
        {
            pageIndex++;
            // The counter is raised before the request, so it names the page being fetched; a
            // failed request leaves it raised.
            GetMyProduct(2, pageSize, pageIndex);
        }
        else
        {
            isLoadmore = false;
            StateHasChanged();
        }

    }

    void NextPage1()
    {
        // With 3 pages of 10 and a total of 25, loading page 3 already hid the Load More button;
        // should it still be clicked, the check is 30<25, so no request is made and it is hidden.
        if (pageIndex1 * pageSize < TotalItem1)
        {
            pageIndex1++;
            GetMyProduct(1, pageSize, pageIndex1);
        }
        else
        {
            isLoadmore1 = false;
            StateHasChanged();
        }

    }

    /// <summary>
    /// The JavaScript calls in LockUI and UnLockUI are not awaited, so the lock and unlock are sent
    /// without waiting for them to finish.
    /// </summary>
    private void LockUI()
    {
        JSRuntime.InvokeVoidAsync("LockUI");
    }

    private void UnLockUI()
    {
        JSRuntime.InvokeVoidAsync("UnLockUI");
    }

    /// <summary>
    /// Opens the info sheet for a clicked card. isSelected is set from whether that item is already
    /// in Selected, so the sheet offers Unchoose or Choose to match.
    /// </summary>
    private void ShowInfo(ProductRespone item)
    {
        itemSelected = item;
        if (Selected.Contains(item))
        {
            isSelected = true;
        }
        else
        {
            isSelected = false;
        }
        // OpenModel and generateQrCode are not awaited. The QR call targets giftCodeContainer,
        // which is always present in the modal markup.
        JSRuntime.InvokeVoidAsync("OpenModel", "GiftInfo");
        JSRuntime.InvokeVoidAsync("generateQrCode", itemSelected.Code, "giftCodeContainer");
        StateHasChanged();
    }

    /// <summary>
    /// Removes an item from Selected if it is there; an item not in the list is ignored. The
    /// isSelected flag is flipped rather than set, so it changes on any removal. When the last item
    /// is removed, the send modal is closed through JavaScript.
    /// </summary>
    private void ReoveToSelected(ProductRespone item)
    {
        if (Selected.Contains(item))
        {
            Selected.Remove(item);
            isSelected = !isSelected;
            if (Selected.Count == 0)
            {
                JSRuntime.InvokeVoidAsync("CloseModel", "SendGiftModel");
            }
            StateHasChanged();
        };
    }

    /// <summary>
    /// Adds the gift shown in the sheet to Selected. The Contains check keeps the same item from
    /// being added twice, and isSelected is flipped so the sheet then offers Unchoose.
    /// </summary>
    private void AddToSelected()
    {
        if (!Selected.Contains(itemSelected))
        {
            Selected.Add(itemSelected);
            isSelected = !isSelected;
            StateHasChanged();
        };
    }

    /// <summary>
    /// Clears the used mark on the shown gift. The local TickUse is changed before the request, so
    /// the sheet swaps its button on the next render; a thrown request only shows a message.
    /// </summary>
    private async Task UnmarkedUsed()
    {
        itemSelected.TickUse = 0;
        UpdateMarked model = new();
        model.MyProductId = itemSelected.MyProductId;
        model.TickMarked = 0;
        try
        {
            await AppService.UpdateMarkedUsed(model);
        }
        catch (Exception)
        {
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
        }
    }

    /// <summary>
    /// Sets the used mark on the shown gift in the same way as UnmarkedUsed, sending TickMarked 1
    /// for its MyProductId.
    /// </summary>
    private async Task MarkedUsed()
    {
        itemSelected.TickUse = 1;
        UpdateMarked model = new();
        model.MyProductId = itemSelected.MyProductId;
        model.TickMarked = 1;
        try
        {
            await AppService.UpdateMarkedUsed(model);
        }
        catch (Exception)
        {
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
        }
    }

    /// <summary>
    /// Writes the code through the browser clipboard API by calling navigator.clipboard.writeText
    /// via interop, then shows a confirmation message.
    /// </summary>
    private async Task CopyToClipboard(string copyVal)
    {
        await JSRuntime.InvokeVoidAsync("navigator.clipboard.writeText", copyVal);
        await JSRuntime.InvokeVoidAsync("ShowMsg", "Copied to clipboard");
    }
    /// <summary>
    /// Validates the receiver on each keystroke. Send starts disabled and is enabled only for a
    /// non-empty value that passes the address check. For example, an empty field clears the
    /// message but keeps Send disabled, while an invalid value shows the message and keeps Send
    /// disabled.
    /// </summary>
    private void oninputReceiver(ChangeEventArgs e)
    {
        isActiveSend = true;
        if (e.Value != null)
        {
            Receiver = (e.Value.ToString() ?? "")!;
            if (EventService.IsValidEthereumAddress(Receiver) || Receiver == "")
            {
                receiverValidate = "";
                if (Receiver != "")
                {
                    isActiveSend = false;
                }
            }
            else
            {
                receiverValidate = "Receiver is invalid.";
            }
        }


    }
    /// <summary>
    /// Starts the QR scanner only for a logged-in user who grants camera permission. Without a
    /// login, the wallet creation modal is opened instead. It is async void, so errors are not
    /// passed back to the click handler.
    /// </summary>
    private async void ScanQRReceiver()
    {
        if (EventService.checkLogin())
        {
            var check = await EventService.RequestCameraPermission();
            if (check)
            {
                await JSRuntime.InvokeVoidAsync("startQrScanner", "scanner-container", "4");
            }
        }
        else
        {
            await JSRuntime.InvokeVoidAsync("OpenModel", PageName.createWalletModel);
        }
    }

    /// <summary>
    /// Called from JavaScript by its method name, which is why it is static and public. It only
    /// assigns the shared Receiver field; it does not run the address check, change isActiveSend or
    /// request a render.
    /// </summary>
    [JSInvokable]
    public static void UpdateScanQRReceiver(string address)
    {
        Receiver = address;
    }

    /// <summary>
    /// Sends every selected gift to Receiver in one request. It does nothing unless a user and an
    /// active account are set in Setting.
    /// </summary>
    private async Task SendGift()
    {
        if (Setting.UserBasicDetail != null && Setting.accountActive != null)
        {
            SendProduct model = new();
            model.MemberId = Setting.UserBasicDetail.UserID;
            model.UserAccountId = Setting.accountActive.AccountId;
            model.Receiver = Receiver;
            // Joins the selected MyProductId values with single spaces. For example, ids 5 and 9
            // build " 5 9", which Trim turns into "5 9".
            string id = "";
            foreach (var item in Selected)
            {
                id += ' ' + item.MyProductId.ToString();
            }
            id = id.Trim();
            // An empty Selected gives an empty id string, so no request is made and no message is
            // shown.
            if (id != "")
            {
                model.MyProduct = id.Trim();
                int respone;
                try
                {
                    respone = await AppService.SendProduct(model);
                }
                catch (Exception)
                {
                    // When the request throws, a message is shown and Selected is kept, so the
                    // user can try again with the same choice.
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                    return;
                }
                // The response is read as a code: a positive value means success, -1 means the
                // recipient does not exist, and anything else is a general error.
                if (respone > 0)
                {
                    // On success the selection is cleared and only the unused list is rebuilt from
                    // page 1, because the sent gifts leave it; GiftUsed is not reloaded here.
                    Selected = new();
                    GiftUnused = new();
                    pageIndex1 = 1;
                    GetMyProduct(1, pageSize, pageIndex1);
                    await JSRuntime.InvokeVoidAsync("CloseModel", "SendGiftModel");
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Send successfully.");
                }
                else if (respone == -1)
                {
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "The recipient does not exist");
                }
                else
                {
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "An error occurred. Please try again");
                }
            }

        }

    }
}
