/*
 * Shows the details of one P2P transaction, chosen by the id in the route. OnInitialized starts
 * GetP2pCom without awaiting it. GetP2pCom parses the id, asks AppService for the record, stores
 * it in P2pComInfo and requests a re-render. BuildRenderTree draws a header and a list whose rows
 * come from AddValueRow and AddTextRow. On a buy, some rows get copy buttons that call
 * CopyToClipboard through JS interop. LockUI and UnLockUI wrap the download with JS functions that
 * block and release the page.
 */
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace VelteVik.Components.Pages
{
    [Layout(typeof(VelteVik.Components.Layout.MainLayout))]
    [Route("/p2pdetail/{p2pComId}")]
    public class P2pDetail : ComponentBase
    {
        [Inject] private IAppServices AppService { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private NavigationManager NavManager { get; set; }

        protected override void OnInitialized()
        {
            GetP2pCom();
        }

        [Parameter]
        public string p2pComId { get; set; }

        private P2pComData? P2pComInfo;

        /// <summary>
        /// Runs as async void from OnInitialized, so the first render has P2pComInfo null and shows
        /// only the header and an empty list. p2pComId is the route value; one that is not a decimal
        /// integer string fails int.Parse and is reported like a failed download.
        /// </summary>
        private async void GetP2pCom()
        {
            if (p2pComId != null)
            {
                // Every path after this call reaches UnLockUI: the catch block calls it before
                // returning, and the normal path calls it at the end, whether or not the response
                // succeeded.
                LockUI();
                GetP2pComResponse apiResponse;
                try
                {
                    int id = int.Parse(p2pComId);
                    apiResponse = await AppService.GetP2pCom(id);
                }
                catch (Exception)
                {
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }

                // A response with IsSuccess false shows no message; P2pComInfo stays null and the
                // page keeps only the header and an empty list.
                if (apiResponse.IsSuccess)
                {
                    P2pComInfo = apiResponse.data;
                    // The method runs outside a lifecycle or event handler, so Blazor does not
                    // re-render by itself after the await; without this call the loaded data would
                    // not appear.
                    StateHasChanged();
                }
                UnLockUI();
            }
        }

        private void CopyToClipboard(string values)
        {
            // Neither call is awaited, so the confirmation message is sent right after the
            // clipboard request rather than after that request completes.
            JSRuntime.InvokeVoidAsync("navigator.clipboard.writeText", values);
            JSRuntime.InvokeVoidAsync("ShowMsg", "Copied to clipboard");
        }

        private void LockUI()
        {
            JSRuntime.InvokeVoidAsync("LockUI");
        }

        private void UnLockUI()
        {
            JSRuntime.InvokeVoidAsync("UnLockUI");
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section mt-top");
            // Static markup with a back link to the history page and the title; it is the same on
            // every render.
            builder.AddMarkupContent(2, "<div class=\"listed-detail mt-3\"><a href=\"/p2phistory\"><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\"></ion-icon></a>\n<h3 class=\"text-center mt-2\">P2p transaction</h3></div>\n");
            builder.OpenElement(3, "ul");
            builder.AddAttribute(4, "class", "listview flush transparent simple-listview no-space mt-3");

            if (P2pComInfo != null)
            {
                // Only IsBuyType 1 counts as a buy; every other value is shown as a sell. The copy
                // buttons on the payment, bank number and transfer-content rows appear only for a
                // buy.
                bool isBuy = P2pComInfo.IsBuyType == 1;

                builder.OpenElement(5, "li");
                builder.AddMarkupContent(6, "<strong>Status</strong>");
                // Status 1 shows Processing and 2 shows Success; any other value, including 0,
                // shows Cancel.
                if (P2pComInfo.Status == 1)
                {
                    builder.AddMarkupContent(7, "<span>Processing</span>");
                }
                else if (P2pComInfo.Status == 2)
                {
                    builder.AddMarkupContent(8, "<span class=\"text-success\">Success</span>");
                }
                else
                {
                    builder.AddMarkupContent(9, "<span class=\"text-danger\">Cancel</span>");
                }
                builder.CloseElement();

                // N2 uses the current culture; under an English culture an Amount of 1234.5 shows
                // as "1,234.50" followed by the symbol.
                AddValueRow(builder, 10, isBuy ? "Buy" : "Sell",
                    string.Format("{0:N2}", P2pComInfo.Amount) + " " + P2pComInfo.Symbol, false, null);

                // The copied value is the raw FiatAmount.ToString(), not the formatted text; for
                // 1234.5 the button copies "1234.5" with no grouping and no symbol.
                AddValueRow(builder, 11, isBuy ? "Payment" : "Receive payment",
                    string.Format("{0:N2}", P2pComInfo.FiatAmount) + " " + P2pComInfo.FiatSymbol,
                    isBuy, P2pComInfo.FiatAmount.ToString());

                AddTextRow(builder, 12, "Bank Name", P2pComInfo.BankName);
                AddTextRow(builder, 13, "Bank holder", P2pComInfo.BankUser);

                AddValueRow(builder, 14, "Bank No", P2pComInfo.BankNo, isBuy, P2pComInfo.BankNo);
                AddValueRow(builder, 15, "Content transfer", P2pComInfo.BankContent, isBuy, P2pComInfo.BankContent);

                // The nullable value goes through ToString and back through DateTime.Parse, both
                // under the current culture, and is then reformatted as day, short month name,
                // year and 24-hour time. The row is left out when there is no value.
                if (P2pComInfo.Created.HasValue)
                {
                    AddTextRow(builder, 16, "Created",
                        DateTime.Parse(P2pComInfo.Created.ToString() ?? "").ToString("dd MMM yyyy HH:mm:ss"));
                }

                if (P2pComInfo.Complated.HasValue)
                {
                    AddTextRow(builder, 17, "Complated",
                        DateTime.Parse(P2pComInfo.Complated.ToString() ?? "").ToString("dd MMM yyyy HH:mm:ss"));
                }
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        private void AddValueRow(RenderTreeBuilder builder, int sequence, string label, string text, bool canCopy, string copyValue)
        {
            // The region gives this helper its own sequence numbering from 0, so its inner numbers
            // do not collide with the caller's numbers 10 to 17.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "li");
            // The label goes in as raw markup; every caller here passes a fixed string.
            builder.AddMarkupContent(1, "<strong>" + label + "</strong>\n");
            builder.OpenElement(2, "h3");
            // The extra padding class is added only when a copy button may follow, leaving room
            // for it beside the text.
            builder.AddAttribute(3, "class", canCopy ? "m-0 padding-right-copy" : "m-0");
            builder.AddContent(4, text);
            builder.CloseElement();
            // A button appears only when copying is allowed and there is a value to copy; a null
            // BankNo on a buy shows the row with no button.
            if (canCopy && copyValue != null)
            {
                AddCopyButton(builder, 5, copyValue);
            }
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void AddTextRow(RenderTreeBuilder builder, int sequence, string label, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "li");
            builder.AddMarkupContent(1, "<strong>" + label + "</strong>\n");
            builder.OpenElement(2, "span");
            builder.AddContent(3, text);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void AddCopyButton(RenderTreeBuilder builder, int sequence, string value)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "button");
            // The lambda captures value at render time, so each button copies the string it was
            // rendered with.
            builder.AddAttribute(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyToClipboard(value)));
            builder.AddAttribute(2, "class", "btn-copy p2pCopy");
            builder.AddMarkupContent(3, "<ion-icon name=\"copy\"></ion-icon>");
            builder.CloseElement();
            builder.CloseRegion();
        }
    }
}
