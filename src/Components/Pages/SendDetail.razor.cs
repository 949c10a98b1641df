/*
 * Shows one sent-gift transaction chosen by the route value sendProductId. OnInitialized starts
 * GetSendDetail without waiting for it. GetSendDetail parses the id, asks AppService for the
 * record and, on success, stores the record and its product list, then asks for a re-render.
 * BuildRenderTree always draws the header with a back link to /sendhistory. It adds the receiver
 * (with a copy button) and the created date only once the record is loaded, followed by the gift
 * list. A page-wide overlay and messages go through the JavaScript functions LockUI, UnLockUI and
 * ShowMsg.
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
    /// The route template binds the last URL segment, as a string, to the sendProductId parameter.
    /// </summary>
    [Layout(typeof(MainLayout))]
    [Route("/senddetail/{sendProductId}")]
    public class SendDetail:ComponentBase
    {
        [Inject]
        private IAppServices AppService { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private NavigationManager NavManager { get; set; }
        [Parameter]
        public string sendProductId { get; set; }
        /// <summary>
        /// Stays null until a request succeeds, so the first render shows only the header and an
        /// empty list container.
        /// </summary>
        private SendHistoryDetail SendHistoryDetail;
        /// <summary>
        /// Taken from the detail record's own data list; while it is null the transactions
        /// container is rendered empty.
        /// </summary>
        private List<Model.Product> lstGift;
        /// <summary>
        /// Sequence numbers mark positions in this method's code, not rendered items, so every loop
        /// iteration reuses 19 to 35.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "section mt-top");
            builder.AddMarkupContent(2, "<div class=\"listed-detail mt-3\"><a href=\"/sendhistory\"><ion-icon name=\"arrow-back-outline\" class=\"create-wallet-header-icon\"></ion-icon></a>\r\n        <h3 class=\"text-center mt-2\">Send transaction</h3></div>");
            if (SendHistoryDetail != null)
            {
                builder.AddMarkupContent(3, "<p style=\"margin-bottom:0px\">Receiver</p>\r\n        ");
                builder.OpenElement(4, "p");
                builder.AddAttribute(5, "class", "full-address");
                builder.AddAttribute(6, "style", "margin-bottom:0px");
                builder.AddContent(7, SendHistoryDetail.Receiver);
                if (SendHistoryDetail.Receiver != null)
                {
                    builder.OpenElement(8, "button");
                    // The lambda reads the field when the button is clicked, so it copies whatever
                    // receiver is loaded at that moment.
                    builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyToClipboard(SendHistoryDetail.Receiver)));
                    builder.AddAttribute(10, "class", "btn-copy");
                    builder.AddMarkupContent(11, "<ion-icon name=\"copy\"></ion-icon>");
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.AddMarkupContent(12, "\r\n        ");
                builder.AddMarkupContent(13, "<p style=\"margin-bottom:0px\">Created </p>\r\n        ");
                builder.OpenElement(14, "p");
                builder.AddAttribute(15, "class", "full-address");
                // Created is turned into text and parsed again with the current culture, then
                // shown as a two-digit day, abbreviated month and four-digit year.
                DateTime created = DateTime.Parse(SendHistoryDetail.Created.ToString());
                builder.AddContent(16, created.ToString("dd MMM yyyy"));
                builder.CloseElement();
            }
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "transactions mt-4");
            if (lstGift != null)
            {
                // Each product gets a row with its image, name and price, plus an Add button built
                // from fixed markup.
                for (int i = 0; i < lstGift.Count; i++)
                {
                    builder.OpenElement(19, "div");
                    builder.AddAttribute(20, "class", "item");
                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "class", "detail");
                    builder.OpenElement(23, "img");
                    builder.AddAttribute(24, "src", lstGift[i].Image);
                    builder.AddAttribute(25, "alt", "img");
                    builder.AddAttribute(26, "class", "image-block imaged w48");
                    builder.CloseElement();
                    builder.AddMarkupContent(27, "\r\n                        ");
                    builder.OpenElement(28, "div");
                    builder.OpenElement(29, "strong");
                    builder.AddContent(30, lstGift[i].Name);
                    builder.CloseElement();
                    builder.AddMarkupContent(31, "\r\n                            ");
                    builder.OpenElement(32, "p");
                    builder.AddContent(33, lstGift[i].Price);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(34, "\r\n                    ");
                    builder.AddMarkupContent(35, "<div class=\"right\"><button class=\"btn btn-block btn-warning\"><ion-icon name=\"cart\"></ion-icon>\r\n                            Add\r\n                        </button></div>");
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
        }
        /// <summary>
        /// Returns as soon as GetSendDetail reaches its first await, so Blazor renders before the
        /// data arrives.
        /// </summary>
        protected override void OnInitialized()
        {
            GetSendDetail();
        }
        private async void GetSendDetail()
        {
            // With no id, no request is made and the overlay is never shown.
            if(sendProductId !=null){
                LockUI();
                GetSendHistoryDetail res;
                try
                {
                    // A route value that is not a whole number throws here, before any request is
                    // made, and is reported as a failed download.
                    int sProductId = int.Parse(sendProductId);
                    res = await AppService.GetSendDetail(sProductId);
                }
                catch (Exception)
                {
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }
                // A response that reports failure or has no data leaves the fields unchanged and
                // shows no message; only the overlay is released.
                if (res.IsSuccess && res.data !=null)
                {
                    SendHistoryDetail = res.data;
                    lstGift = res.data.data;
                    UnLockUI();
                    // Needed because this async void method runs outside Blazor's lifecycle, which
                    // does not re-render after it finishes.
                    StateHasChanged();
                }
                UnLockUI();
            }
        }
        /// <summary>
        /// Both JavaScript calls are started without waiting, so the confirmation message is sent
        /// without waiting for the clipboard write to finish.
        /// </summary>
        private void CopyToClipboard(string values)
        {
            JSRuntime.InvokeVoidAsync("navigator.clipboard.writeText", values);
            JSRuntime.InvokeVoidAsync("ShowMsg", "Copied to clipboard");
        }
        /// <summary>
        /// LockUI and UnLockUI call global JavaScript functions by name and do not wait for them to
        /// finish.
        /// </summary>
        private void LockUI()
        {
            JSRuntime.InvokeVoidAsync("LockUI");
        }
        private void UnLockUI()
        {
            JSRuntime.InvokeVoidAsync("UnLockUI");
        }
    }
}
