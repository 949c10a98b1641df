/*
 * Runs a daily points streak page with gift redemption, keeping the user's progress as JSON in
 * MAUI SecureStorage under the key "miningUser". On initialization the stored record is read, and
 * the hours since the last earn decide three things: whether the streak resets, whether the earn
 * button is enabled, and which of the seven day boxes show as done. Clicking earn adds a day,
 * credits points, saves the record and opens the "MiningSuccess" modal through JS interop. In
 * parallel, the gift list is loaded from IAppServices. Picking a gift stores it in itemSelect and
 * opens the "RequestRedeem" modal, whose confirm sends the request and deducts the gift's points
 * from the saved balance.
 */
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http.Json;

namespace VelteVik.Components.Pages
{
    [Layout(typeof(Layout.MainLayout))]
    [Route("/mining")]
    public class Mining : ComponentBase
    {
        [Inject] private IAppServices AppService { get; set; }
        [Inject] IJSRuntime JSRuntime { get; set; }
        [Inject] private NavigationManager NavManager { get; set; }
        /// <summary>
        /// The button starts disabled with the wait text, so the first render, before the storage
        /// read finishes, offers no earn action.
        /// </summary>
        private bool isDisableEarn = true;
        private string Gettext = "Come back tomorow";
        /// <summary>
        /// Stays null until the service returns a successful response, and the gift cards are
        /// rendered only when it is non-null.
        /// </summary>
        List<GiftCompanyModel> GiftCompany;
        /// <summary>
        /// The persisted record: the streak list, the last earn time and the point balance.
        /// MiningNow, ConfirmGift and the modal footer all read or change it.
        /// </summary>
        MiningUserStore miningUser;
        /// <summary>
        /// Starts as an empty model, so the hidden redeem modal can read Image, Name and the prices
        /// before any gift has been chosen.
        /// </summary>
        GiftCompanyModel itemSelect =new GiftCompanyModel();
        /// <summary>
        /// Only its Count is used in rendering: the number of streak days already earned. When the
        /// stored streak is non-empty, it refers to the same list as miningUser.data, so
        /// MiningNow's Add shows up here too.
        /// </summary>
        List<int> UserMining;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals that Blazor's diff uses to match frames between
            // renders. The loops reuse the same numbers on each pass, and they must not be
            // computed at runtime.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section mt-top");
            builder.AddAttribute(2, "style", "padding:0px !important");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "mt-top-2");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "row");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "col-12");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "mining-section");
            if (UserMining != null)
            {
                // Always draws seven boxes. The first UserMining.Count boxes get a checkmark; each
                // later box shows its reward of (day+1)*2. For example, with Count 3, Days 1–3 are
                // checked and Day 4 shows 8.
                for (int day = 0; day < 7; day++)
                {
                    builder.OpenElement(11, "div");
                    builder.AddAttribute(12, "class", "stat-box mining-box");
                    builder.OpenElement(13, "div");
                    builder.AddAttribute(14, "class", "title");
                    builder.AddContent(15, "Day ");
                    builder.AddContent(16, day + 1);
                    builder.CloseElement();
                    builder.AddMarkupContent(17, "\r\n                                ");
                    builder.OpenElement(18, "div");
                    builder.AddAttribute(19, "class", "value text-success");
                    if (day < UserMining.Count)
                    {
                        builder.AddMarkupContent(20, "<ion-icon name=\"checkmark-done-outline\"></ion-icon>");
                    }
                    else
                    {
                        builder.OpenElement(21, "span");
                        builder.AddAttribute(22, "class", "point");
                        builder.AddContent(23, (day + 1) * 2);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(24, "\r\n            ");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "section mt-2 mb-2");
            builder.OpenElement(27, "button");
            builder.AddAttribute(28, "type", "button");
            builder.AddAttribute(29, "class", "btn btn-warning btn-block");
            // MiningNow is bound as the click handler. The disabled attribute follows
            // isDisableEarn, so a disabled button cannot start a second earn.
            builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, MiningNow));
            builder.AddAttribute(31, "disabled", isDisableEarn);
            builder.AddContent(32, Gettext);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(33, "\r\n");

            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "section mt-1");
            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "section-heading");
            builder.OpenElement(38, "h3");
            builder.AddAttribute(39, "class", "title");
            builder.AddMarkupContent(40, "\r\n            Your ARC Point:\r\n");
            // The balance span is left out while miningUser is null, for example before the
            // storage read completes.
            if (miningUser != null)
            {
                builder.OpenElement(41, "span");
                builder.AddContent(42, miningUser.UserPoint);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(43, "\r\n    ");
            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "transactions");
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "row");
            if (GiftCompany != null)
            {
                foreach (var item in GiftCompany)
                {
                    builder.OpenElement(48, "div");
                    builder.AddAttribute(49, "class", "col-6 mt-2");
                    builder.OpenElement(50, "div");
                    builder.AddAttribute(51, "class", "card card-with-icon");
                    builder.OpenElement(52, "div");
                    builder.AddAttribute(53, "class", "card-body text-center");
                    builder.OpenElement(54, "div");
                    builder.AddAttribute(55, "class", "card-icon mb-2");
                    builder.OpenElement(56, "img");
                    builder.AddAttribute(57, "src", item.Image);
                    builder.AddAttribute(58, "alt", "img");
                    builder.AddAttribute(59, "class", "imaged w-100");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(60, "\r\n                                ");
                    builder.OpenElement(61, "h3");
                    builder.AddAttribute(62, "class", "card-titlde mb-1");
                    builder.AddContent(63, item.Name);
                    builder.CloseElement();
                    builder.AddMarkupContent(64, "\r\n                                ");
                    builder.OpenElement(65, "p");
                    builder.AddContent(66, item.Price);
                    builder.AddContent(67, " | $");
                    builder.AddContent(68, string.Format("{0:N2}", item.PriceUsd));
                    builder.CloseElement();
                    builder.AddMarkupContent(69, "\r\n                                ");
                    builder.OpenElement(70, "div");
                    builder.AddAttribute(71, "class", "row");
                    builder.OpenElement(72, "div");
                    builder.AddAttribute(73, "class", "col");
                    builder.OpenElement(74, "button");
                    builder.AddAttribute(75, "class", "btn btn-block btn-outline-warning");
                    // A foreach variable is scoped to each pass, so each card's lambda passes its
                    // own gift to RequestGift.
                    builder.AddAttribute(76, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RequestGift(item)));
                    builder.AddMarkupContent(77, "\r\n                                            Redeem  ");
                    builder.AddContent(78, string.Format("{0:N0}", item.Point));
                    builder.AddMarkupContent(79, " Point\r\n                                        ");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(80, "\r\n");

            // Static markup for the success dialog. MiningNow opens it by its id "MiningSuccess"
            // through the OpenModel JS function.
            builder.AddMarkupContent(81, "<div class=\"modal fade dialogbox\" id=\"MiningSuccess\" tabindex=\"-1\" style=\"display: none;\" aria-hidden=\"true\"><div class=\"modal-dialog\" role=\"document\"><div class=\"modal-content\"><div class=\"modal-body\"><div class=\"container\"><div class=\"message\">Congratulations on receiving your reward</div></div>\r\n                <div class=\"modal-icon text-success\"><ion-icon name=\"checkmark-circle\" role=\"img\" class=\"md hydrated\" aria-label=\"checkmark circle\" data-bs-dismiss=\"modal\"></ion-icon></div></div></div></div></div>\r\n");

            // The redeem dialog is always in the tree and only hidden. Its content follows
            // itemSelect, so after RequestGift it re-renders with the chosen gift.
            builder.OpenElement(82, "div");
            builder.AddAttribute(83, "class", "modal fade dialogbox");
            builder.AddAttribute(84, "id", "RequestRedeem");
            builder.AddAttribute(85, "data-bs-backdrop", "static");
            builder.AddAttribute(86, "tabindex", "-1");
            builder.AddAttribute(87, "style", "display: none;");
            builder.AddAttribute(88, "aria-hidden", "true");
            builder.OpenElement(89, "div");
            builder.AddAttribute(90, "class", "modal-dialog");
            builder.AddAttribute(91, "role", "document");
            builder.OpenElement(92, "div");
            builder.AddAttribute(93, "class", "modal-content");
            builder.OpenElement(94, "div");
            builder.AddAttribute(95, "class", "pt-3 text-center");
            builder.OpenElement(96, "img");
            builder.AddAttribute(97, "src", itemSelect.Image);
            builder.AddAttribute(98, "alt", "image");
            builder.AddAttribute(99, "class", "imaged w48 rounded mb-1");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(100, "\r\n            ");
            builder.OpenElement(101, "div");
            builder.AddAttribute(102, "class", "modal-header pt-2");
            builder.OpenElement(103, "h5");
            builder.AddAttribute(104, "class", "modal-title");
            builder.AddContent(105, itemSelect.Name);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(106, "\r\n            ");
            builder.OpenElement(107, "div");
            builder.AddAttribute(108, "class", "modal-body");
            builder.OpenElement(109, "ul");
            builder.AddAttribute(110, "class", "listview flush transparent simple-listview no-space");
            if (itemSelect != null)
            {
                builder.OpenElement(111, "li");
                builder.AddMarkupContent(112, "<strong>Price</strong>\r\n                            ");
                builder.OpenElement(113, "span");
                builder.AddContent(114, itemSelect.Price);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(115, "\r\n                        ");
                builder.OpenElement(116, "li");
                builder.AddMarkupContent(117, "<strong>Price</strong>\r\n                            ");
                builder.OpenElement(118, "span");
                builder.AddContent(119, "$");
                builder.AddContent(120, string.Format("{0:N2}", itemSelect.PriceUsd));
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(121, "\r\n                        ");
                builder.OpenElement(122, "li");
                builder.AddMarkupContent(123, "<strong>Point</strong>\r\n                            ");
                builder.OpenElement(124, "span");
                builder.AddContent(125, string.Format("{0:N0}", itemSelect.Point));
                builder.AddContent(126, " Point");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(127, "\r\n            ");
            builder.OpenElement(128, "div");
            builder.AddAttribute(129, "class", "modal-footer");
            builder.OpenElement(130, "div");
            builder.AddAttribute(131, "class", "btn-inline");
            builder.AddMarkupContent(132, "<a href=\"#\" class=\"btn btn-text-secondary\" data-bs-dismiss=\"modal\">CANCEL</a>");
            // When the balance is below the gift's cost, only a dismiss link appears. In every
            // other case, including a null miningUser, the Redeem link wired to ConfirmGift is
            // shown. For example, 30 points against a 100-point gift gives "Not enough ARC
            // points".
            if (miningUser != null && itemSelect != null && miningUser.UserPoint < itemSelect.Point)
            {
                builder.AddMarkupContent(133, "<a class=\"btn btn-text-primary\" data-bs-dismiss=\"modal\">\r\n                            Not enough ARC points\r\n                        </a>");
            }
            else
            {
                builder.OpenElement(134, "a");
                builder.AddAttribute(135, "class", "btn btn-warning");
                builder.AddAttribute(136, "data-bs-dismiss", "modal");
                builder.AddAttribute(137, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmGift));
                builder.AddContent(138, "Redeem");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Being async void, the framework does not await this method: the page renders once with
        /// the initial fields, then again when StateHasChanged runs after the storage read.
        /// </summary>
        protected override async void OnInitialized()
        {
            UserMining = new List<int>();
            // A missing key or an empty value leads to the first-time branch, which makes a fresh
            // record with an empty streak.
            var json = await Microsoft.Maui.Storage.SecureStorage.GetAsync("miningUser");
            if (!string.IsNullOrWhiteSpace(json))
            {
                miningUser = JsonConvert.DeserializeObject<MiningUserStore>(json);
                // A record that exists but has no streak days enables earning at once. In that
                // branch UserMining stays the separate empty list created above.
                if (miningUser != null && miningUser.data != null && miningUser.data.Count > 0)
                {
                    // Elapsed time in local clock time since the last earn. For example, an earn
                    // 30 hours ago gives 30, which falls in the 24–48 band.
                    var diff = DateTime.Now - miningUser.LastMining;
                    UserMining = miningUser.data;

                    // After 48 hours or more the streak is cleared and saved at once, so the next
                    // earn counts as Day 1 and pays 2 points.
                    if (diff.TotalHours>=48)
                    {
                        miningUser.data = new List<int>();
                        json = JsonConvert.SerializeObject(miningUser);
                        await Microsoft.Maui.Storage.SecureStorage.SetAsync("miningUser", json);
                        UserMining = new List<int>();
                        Gettext = "Earn ARC Point"; 
                        isDisableEarn = false;

                    }
                    else if (diff.TotalHours>=24)
                    {
                        Gettext = "Earn ARC Point";
                        isDisableEarn = false;

                    }
                    else
                    {
                        Gettext = "Come back tomorow";
                        isDisableEarn = true;

                    }

                }
                else
                {
                    Gettext = "Earn ARC Point";
                    isDisableEarn = false;

                }
            }
            else
            {
                miningUser = new MiningUserStore();
                miningUser.data = new List<int>();
                Gettext = "Earn ARC Point"; 
                isDisableEarn = false;

            }

            StateHasChanged();
            // Starts the gift download without awaiting it; the gift cards appear whenever that
            // call re-renders.
            GetCopanyGift();
        }
        /// <summary>
        /// Adds one streak day, up to seven, and stamps the time. It then credits twice the new day
        /// count, so the reward matches the number printed in that day's box.
        /// </summary>
        private void MiningNow()
        {
            // Creates a fresh record with zero points when initialization left miningUser null,
            // for example when the stored JSON deserialized to null.
            if (miningUser == null)
            {
                miningUser = new MiningUserStore();
                miningUser.data = new List<int>();
                miningUser.UserPoint = 0;
            }
            if(miningUser != null && miningUser.data != null)
            {

                // At seven days the list stops growing, so each later earn keeps paying 7*2 = 14
                // points until a 48-hour gap resets the streak.
                if (miningUser.data.Count < 7)
                {
                    miningUser.data.Add(1);
                }
                miningUser.LastMining = DateTime.Now;
                // Example: a streak of 2 becomes 3 after Add, so 3*2 = 6 points are added,
                // matching the "6" shown in the Day 3 box.
                miningUser.UserPoint += miningUser.data.Count*2;

                Gettext = "Come back tomorow";
                isDisableEarn = true;
                var json = JsonConvert.SerializeObject(miningUser);
                // The storage write and the modal call are started without being awaited, so the
                // UI update below does not wait for them.
                Microsoft.Maui.Storage.SecureStorage.SetAsync("miningUser", json);
                JSRuntime.InvokeVoidAsync("OpenModel", "MiningSuccess");
                StateHasChanged();

            }
        }
        private async void GetCopanyGift()
        {
            // Any exception from the service shows a message and returns, leaving GiftCompany null
            // so that no cards render.
            GiftCompanyResponse res;
            try
            {
                res = await AppService.GetCopanyGift();
            }
            catch (Exception)
            {
                await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                return;
            }
            // A response without IsSuccess is dropped without any message.
            if (res.IsSuccess)
            {
                GiftCompany = res.data;
                StateHasChanged();
            }
        }
        /// <summary>
        /// Stores the clicked gift before asking JS to open the modal. StateHasChanged then
        /// re-renders the dialog with this gift's image, name, prices and points.
        /// </summary>
        private void RequestGift(GiftCompanyModel item)
        {
            itemSelect = item;
            JSRuntime.InvokeVoidAsync("OpenModel", "RequestRedeem");
            StateHasChanged();

        }
        /// <summary>
        /// Runs only when the static Setting holds a user and an active account and a mining record
        /// exists; otherwise the click does nothing. The UI is locked while the request is in
        /// flight.
        /// </summary>
        private async void ConfirmGift()
        {
            if (Setting.UserBasicDetail != null && Setting.accountActive != null && miningUser!=null)
            {
                LockUI();
                try
                {
                    // The request carries only the member id, the account id and the chosen gift's
                    // id; the point cost itself is not sent.
                    RequestGiftModel grfItem = new RequestGiftModel();
                    grfItem.MemberId = Setting.UserBasicDetail.UserID;
                    grfItem.UserAccountId = Setting.accountActive.AccountId;
                    grfItem.GiftCompanyId= itemSelect.GiftCompanyId;
                    var Res = await AppService.RequestGift(grfItem);
                    // A result above zero counts as success. Any other value leaves the balance
                    // unchanged, shows no message, and only unlocks the UI below.
                    if (Res>0)
                    {
                        // The deduction happens locally and is then saved. For example, 120 points
                        // and a 100-point gift leave 20, which is shown after StateHasChanged.
                        miningUser.UserPoint -= itemSelect.Point;
                        var json = JsonConvert.SerializeObject(miningUser);
                        await Microsoft.Maui.Storage.SecureStorage.SetAsync("miningUser", json);
                        await JSRuntime.InvokeVoidAsync("CloseModel", "RequestRedeem");
                        await JSRuntime.InvokeVoidAsync("ShowMsg", "Request successfully.");
                        StateHasChanged();
                    }
                }
                catch (Exception)
                {
                    // The unlock is done here and the method returns early, so the UnLockUI call
                    // after the try block does not run a second time.
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Request failed. Please try again.");
                    return;
                }
                UnLockUI();
            }
        }
        /// <summary>
        /// Both helpers start the JS call without awaiting it, so the calling code goes on at once,
        /// before the page has actually been locked or unlocked.
        /// </summary>
        void LockUI() => JSRuntime.InvokeVoidAsync("LockUI");
        void UnLockUI() => JSRuntime.InvokeVoidAsync("UnLockUI");
    }
}
