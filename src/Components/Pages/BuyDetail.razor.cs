/*
 * Loads one buy record by the numeric id in the route and shows its code with a copy button, its
 * amount, status, creation date and bought products. OnInitialized starts GetBuyDetail, which
 * locks the page through the page script and asks IAppServices for the record. On success it
 * stores the record in BuyHistoryDetail and asks for a re-render; until then only the back link
 * and title are drawn.
 */
using VelteVik.Components.Layout;
using VelteVik.Model;
using VelteVik.Servies;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace VelteVik.Components.Pages
{
    /// <summary>
    /// Detail of one buy, SendDetail's twin over GetBuyDetail: its code, amount, status, date and
    /// the products bought.
    /// </summary>
    [Layout(typeof(MainLayout))]
    [Route("/buydetail/{buyProductId}")]
    public class BuyDetail : ComponentBase
    {
        [Inject]
        private IAppServices AppService { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        /// <summary>
        /// Filled as text from the {buyProductId} route segment; GetBuyDetail uses it only if it
        /// parses as an int.
        /// </summary>
        [Parameter]
        public string buyProductId { get; set; }
        /// <summary>
        /// Null until a successful load; the render method checks it before reading any field, so a
        /// failed or non-numeric request leaves just the header.
        /// </summary>
        private BuyHistoryDetail BuyHistoryDetail;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section mt-top");
            builder.AddMarkupContent(2, "<div class=\"listed-detail mt-3\"><a href=\"/buyhistory\"><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\"></ion-icon></a>\r\n        <h3 class=\"text-center mt-2\">Buy transaction</h3></div>");
            if (BuyHistoryDetail != null)
            {
                builder.AddMarkupContent(3, "<p style=\"margin-bottom:0px\">Code</p>");
                builder.OpenElement(4, "p");
                builder.AddAttribute(5, "class", "full-address");
                builder.AddAttribute(6, "style", "margin-bottom:0px");
                builder.AddContent(7, BuyHistoryDetail.Code);
                builder.OpenElement(8, "button");
                builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyToClipboard(BuyHistoryDetail.Code)));
                builder.AddAttribute(10, "class", "btn-copy");
                builder.AddMarkupContent(11, "<ion-icon name=\"copy\"></ion-icon>");
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(12, "<p style=\"margin-bottom:0px\">Amount</p>");
                builder.OpenElement(13, "p");
                builder.AddAttribute(14, "class", "full-address");
                // N2 gives two decimals with group separators in the current culture, e.g. 1234.5
                // renders as 1,234.50 under an English culture.
                builder.AddContent(15, string.Format("{0:N2}", BuyHistoryDetail.Amount));
                builder.CloseElement();
                builder.AddMarkupContent(16, "<p style=\"margin-bottom:0px\">Status</p>");
                builder.OpenElement(17, "p");
                builder.AddAttribute(18, "class", "full-address");
                // Only status 1 counts as finished; any other value, including 0, is shown as
                // Processing.
                builder.AddContent(19, BuyHistoryDetail.Status == 1 ? "Success" : "Processing");
                builder.CloseElement();
                builder.AddMarkupContent(20, "<p style=\"margin-bottom:0px\">Created </p>");
                builder.OpenElement(21, "p");
                builder.AddAttribute(22, "class", "full-address");
                builder.AddContent(23, BuyHistoryDetail.Created.ToString("dd MMM yyyy"));
                builder.CloseElement();
                builder.OpenElement(24, "div");
                builder.AddAttribute(25, "class", "transactions mt-4");
                // A record without a product list still renders the empty transactions container.
                if (BuyHistoryDetail.data != null)
                {
                    foreach (var item in BuyHistoryDetail.data)
                    {
                        builder.OpenElement(26, "div");
                        builder.AddAttribute(27, "class", "item");
                        builder.OpenElement(28, "div");
                        builder.AddAttribute(29, "class", "detail");
                        builder.OpenElement(30, "img");
                        builder.AddAttribute(31, "src", item.Image);
                        builder.AddAttribute(32, "alt", "img");
                        builder.AddAttribute(33, "class", "image-block imaged w48");
                        builder.CloseElement();
                        builder.OpenElement(34, "div");
                        builder.OpenElement(35, "strong");
                        builder.AddContent(36, item.Name);
                        builder.CloseElement();
                        builder.OpenElement(37, "p");
                        builder.AddContent(38, item.Price);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // Started without waiting, so the first render happens before the data arrives and
            // GetBuyDetail must call StateHasChanged itself.
            GetBuyDetail();
        }

        private async void GetBuyDetail()
        {
            // A non-numeric route value such as abc skips the request entirely: no lock, no
            // message, and the page stays at its header.
            if (int.TryParse(buyProductId, out int id))
            {
                LockUI();
                GetBuyDetail res;
                try
                {
                    res = await AppService.GetBuyDetail(id);
                }
                catch (Exception)
                {
                    // When the request throws, the lock is released first, then a retry toast is
                    // shown, and the method returns with BuyHistoryDetail unchanged.
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }
                // A reply that is not successful or carries no data changes nothing on screen; the
                // lock is still released below.
                if (res.IsSuccess && res.data != null)
                {
                    BuyHistoryDetail = res.data;
                    // Needed because this runs after the awaited call, outside any event handler
                    // that would re-render on its own.
                    StateHasChanged();
                }
                UnLockUI();
            }
        }

        private void CopyToClipboard(string values)
        {
            // Writes the text through the browser's Clipboard API, then shows a confirmation toast
            // through the page script's ShowMsg.
            JSRuntime.InvokeVoidAsync("navigator.clipboard.writeText", values);
            JSRuntime.InvokeVoidAsync("ShowMsg", "Copied to clipboard");
        }
        private void LockUI()
        {
            // Calls the page script's LockUI; each path in GetBuyDetail that reaches this call
            // also reaches UnLockUI afterwards.
            JSRuntime.InvokeVoidAsync("LockUI");
        }
        private void UnLockUI()
        {
            JSRuntime.InvokeVoidAsync("UnLockUI");
        }
    }
}
