/*
 * Renders a referral page showing the user's referral code, a QR code for it, and the referred
 * members with their bonuses. OnInitialized starts GetMyRef without awaiting it, so the first
 * render shows an empty list; when AppService.GetMyRef returns, lstRef is replaced and
 * StateHasChanged re-renders. OnAfterRender derives UserCode from the last six characters of
 * Setting.UserBasicDetail.Address and asks JavaScript to draw the QR code into the qrRefContainer
 * div. LockUI and UnLockUI wrap the load in browser-side calls.
 */
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading.Tasks;
using VelteVik.Components.Layout;

namespace VelteVik.Components.Pages
{
    [Layout(typeof(MainLayout))]
    [Route("/myref")]
    public class MyRef : ComponentBase
    {
        [Inject]
        private EventService EventService { get; set; } = null!;

        [Inject()]
        private IAppServices AppService { get; set; } = null!;

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private NavigationManager NavManager { get; set; }

        /// <summary>
        /// Starts empty, so the count reads 0 until the load finishes, and stays as before if it
        /// fails.
        /// </summary>
        List<RefModel> lstRef = new();
        /// <summary>
        /// While empty, the code paragraph and copy button are not rendered; OnAfterRender fills it
        /// after the first render.
        /// </summary>
        string UserCode = "";

        /// <summary>
        /// Each sequence number is a fixed literal tied to its position, which Blazor uses to diff
        /// renders, so edits must keep them unique and unchanged per position.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "section mt-top");
            __builder.AddMarkupContent(2, "<div class=\"extraHeader\"><h4 class=\"title custom-title\">My referral</h4></div>\r\n    ");
            __builder.OpenElement(3, "div");
            __builder.AddAttribute(4, "class", "mt-top-2");
            __builder.OpenElement(5, "div");
            __builder.AddAttribute(6, "class", "row mt-5");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "col-12 mt-2");
            // Left empty here; generateQrCode fills it by id after each render.
            __builder.AddMarkupContent(9, "<div id=\"qrRefContainer\" class=\"imaged square w140 qrcode-css\"></div>\r\n                ");
            __builder.OpenElement(10, "div");
            __builder.AddAttribute(11, "class", "form-group basic");
            if (UserCode != "")
            {
                __builder.OpenElement(12, "p");
                __builder.AddAttribute(13, "class", "full-address");
                __builder.AddMarkupContent(14, "\r\n                            Your referral code:\r\n                            ");
                __builder.OpenElement(15, "span");
                __builder.AddAttribute(16, "class", "codeUser");
                __builder.AddContent(17, UserCode);
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(18, "\r\n                        ");
                __builder.OpenElement(19, "button");
                // The lambda reads UserCode when clicked, so it copies the current value.
                __builder.AddAttribute(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyToClipboard(UserCode)));
                __builder.AddAttribute(21, "class", "btn-copy");
                __builder.AddMarkupContent(22, "<ion-icon name=\"copy\"></ion-icon>");
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(23, "\r\n            ");
            __builder.OpenElement(24, "div");
            __builder.AddAttribute(25, "class", "col-12");
            __builder.OpenElement(26, "p");
            __builder.AddMarkupContent(27, "\r\n                    Your ref ");
            __builder.AddContent(28, lstRef.Count);
            __builder.AddMarkupContent(29, " member.\r\n                ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(30, "\r\n            ");
            __builder.OpenElement(31, "div");
            __builder.AddAttribute(32, "class", "transactions");
            foreach (RefModel x in lstRef)
            {
                // Entries that are null or have no Address are skipped, but they still count in
                // lstRef.Count above.
                if (x != null && x.Address != null)
                {
                    __builder.OpenElement(33, "a");
                    __builder.AddAttribute(34, "class", "item");
                    __builder.OpenElement(35, "div");
                    __builder.AddAttribute(36, "class", "detail");
                    __builder.OpenElement(37, "div");
                    __builder.OpenElement(38, "strong");
                    // Shows the first 7 and last 6 characters, e.g. "0x1234567890abcdef" (18
                    // chars) becomes "0x12345...abcdef".
                    __builder.AddContent(39, x.Address.Substring(0, 7));
                    __builder.AddContent(40, "...");
                    __builder.AddContent(41, x.Address.Substring(x.Address.Length - 6));
                    __builder.CloseElement();
                    __builder.AddMarkupContent(42, "\r\n                                    ");
                    __builder.OpenElement(43, "p");
                    __builder.AddContent(44, string.Format("{0:dd MMM yyyy HH:mm:ss}", x.Created));
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.AddMarkupContent(45, "\r\n                            ");
                    __builder.OpenElement(46, "div");
                    __builder.AddAttribute(47, "class", "right");
                    __builder.OpenElement(48, "div");
                    __builder.AddAttribute(49, "class", "price text-success");
                    __builder.AddContent(50, " $ ");
                    // N2 gives two decimals with group separators in the current culture, e.g.
                    // 1234.5 as "1,234.50".
                    __builder.AddContent(51, string.Format("{0:N2}", x.BonusAmount));
                    __builder.CloseElement();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }

        /// <summary>
        /// The interop call is not awaited, so this returns before the browser has run LockUI.
        /// </summary>
        private void LockUI()
        {
            JSRuntime.InvokeVoidAsync("LockUI");
        }

        private void UnLockUI()
        {
            JSRuntime.InvokeVoidAsync("UnLockUI");
        }

        protected override void OnInitialized()
        {
            // GetMyRef returns at its first await, so initialization and the first render go ahead
            // without the data.
            GetMyRef();
        }

        private async void GetMyRef()
        {
            // Without user details nothing is requested and the UI is never locked.
            if (Setting.UserBasicDetail != null)
            {
                LockUI();

                MyRefObj myRef = new MyRefObj();
                myRef.MemberId = Setting.UserBasicDetail.UserID;
                try
                {
                    lstRef = await AppService.GetMyRef(myRef);
                }
                catch (Exception)
                {
                    // After the message the method continues, so UnLockUI and the re-render still
                    // happen with the earlier list.
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                }
                UnLockUI();
                // Needed because this method is not awaited by the lifecycle, so Blazor does not
                // re-render on its own when the data arrives.
                StateHasChanged();
            }
        }

        protected override void OnAfterRender(bool firstRender)
        {
            if(Setting.UserBasicDetail != null)
            {
                // The referral code is the address's last six characters, e.g. "...abcdef" gives
                // "abcdef".
                string sub = Setting.UserBasicDetail.Address.Substring(Setting.UserBasicDetail.Address.Length - 6);
                // Re-rendering only on change stops a loop: the render caused by StateHasChanged
                // runs this again, finds the same code, and does not call it a second time.
                bool changed = UserCode != sub;
                UserCode = sub;
                JSRuntime.InvokeVoidAsync("generateQrCode", sub,
                        "qrRefContainer"
                    );

                if (changed)
                {
                    StateHasChanged();
                }
            }

            // Sends UserCode again, now equal to sub when user details exist; without them it
            // sends whatever UserCode holds, initially empty.
            CreateQr();
        }
        private void CreateQr()
        {
            // The container id must match the div rendered in BuildRenderTree.
            JSRuntime.InvokeVoidAsync("generateQrCode", UserCode,
                "qrRefContainer"
            );
        }

        private async Task CopyToClipboard(string copyVal)
        {
            // Uses the browser clipboard API through interop; the confirmation shows only after
            // the write call completes.
            await JSRuntime.InvokeVoidAsync("navigator.clipboard.writeText", copyVal);
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Copied to clipboard");
        }
    }
}
