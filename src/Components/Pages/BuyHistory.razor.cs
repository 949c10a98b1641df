/*
 * Shows the active account's buys one page at a time, with each row linking to the BuyDetail route
 * for that record. OnInitialized requests page 1. Each reply is appended to History, and the
 * reply's TotalItem decides whether a Load More button is drawn. NextPage advances pageIndex and
 * requests the next page, so the list grows rather than being replaced.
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
    /// Lists the user's gift-card buys one page at a time, SendHistory's twin over GetBuyHistory.
    /// </summary>
    [Layout(typeof(MainLayout))]
    [Route("/buyhistory")]
    public class BuyHistory : ComponentBase
    {
        [Inject]
        private IAppServices AppService { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        /// <summary>
        /// pageSize and the 1-based pageIndex together give the last item requested: page 2 of size
        /// 10 ends at item 20.
        /// </summary>
        int pageSize = 10;
        int pageIndex = 1;
        /// <summary>
        /// Accumulates every page loaded so far; nothing in this class clears it.
        /// </summary>
        private List<BuyProductRespone> History = new List<BuyProductRespone>();
        /// <summary>
        /// True while the server reports more items than have been requested so far.
        /// </summary>
        private bool isLoadmore;
        private int TotalItem;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mt-top");
            builder.AddMarkupContent(2, "<div class=\"extraHeader\"><div class=\"section-title\">Buy Gift History</div></div>\r\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "mt-top-2 mt-top3");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "transactions");
            if (History.Count > 0)
            {
                for (int i = 0; i < History.Count; i++)
                {
                    builder.OpenElement(7, "a");
                    // A relative link resolved against the host page's base href of /, giving
                    // /buydetail/{id}, the BuyDetail route.
                    builder.AddAttribute(8, "href", "buydetail/" + History[i].BuyProductId.ToString());
                    builder.AddAttribute(9, "class", "item");
                    builder.OpenElement(10, "div");
                    builder.AddAttribute(11, "class", "detail");
                    builder.OpenElement(12, "div");
                    builder.OpenElement(13, "strong");
                    builder.AddContent(14, History[i].Created.ToString("dd MMM yyyy"));
                    builder.CloseElement();
                    builder.OpenElement(15, "p");
                    builder.AddContent(16, History[i].Code);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.OpenElement(17, "div");
                    builder.AddAttribute(18, "class", "right");
                    builder.OpenElement(19, "div");
                    builder.AddAttribute(20, "class", "price");
                    builder.AddContent(21, string.Format("{0:N2}", History[i].Amount));
                    builder.CloseElement();
                    builder.OpenElement(22, "p");
                    builder.AddContent(23, History[i].Status == 1 ? "Success" : "Processing");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                // Load More appears only when the list is non-empty and isLoadmore is set; an
                // empty list shows No data instead.
                if (isLoadmore)
                {
                    builder.OpenElement(24, "div");
                    builder.AddAttribute(25, "class", "section mt-2 mb-2");
                    builder.OpenElement(26, "button");
                    builder.AddAttribute(27, "type", "button");
                    builder.AddAttribute(28, "class", "btn btn-outline-warning btn-block");
                    builder.AddAttribute(29, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage));
                    builder.AddContent(30, "Load More");
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(31, "<div class=\"row\"><div class=\"col-12 mt-2 mb-2 transparent\"><p class=\"text-danger transparent w-100\">\r\n                            No data\r\n                        </p></div></div>");
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // Started without waiting; the list first renders as No data and fills in when
            // GetBuyHistory calls StateHasChanged.
            GetBuyHistory(pageSize, pageIndex);
        }

        /// <summary>
        /// The parameters shadow the fields of the same name; NextPage updates the field before
        /// passing it, so both hold the same value.
        /// </summary>
        private async void GetBuyHistory(int pageSize, int pageIndex)
        {
            // Without a signed-in user and an active account nothing is requested, and the page
            // keeps showing No data.
            if (Setting.UserBasicDetail != null && Setting.accountActive != null)
            {
                LockUI();
                // The query is sent as a MySendHistory request carrying the member id, the account
                // id and the paging values.
                MySendHistory bHistory = new MySendHistory();
                bHistory.MemberId = Setting.UserBasicDetail.UserID;
                bHistory.UserAccountId = Setting.accountActive.AccountId;
                bHistory.PageIndex = pageIndex;
                bHistory.PageSize = pageSize;
                GetBuyProductModel res;
                try
                {
                    res = await AppService.GetBuyHistory(bHistory);
                }
                catch (Exception)
                {
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }
                // A failed reply, or one without a page or its items, leaves History, TotalItem
                // and the button as they were.
                if (res.IsSuccess && res.data != null && res.data.data != null)
                {
                    History.AddRange(res.data.data);
                    TotalItem = res.data.totalItem;
                    // With pageSize 10 and TotalItem 25, page 1 gives 10 < 25 and page 2 gives 20
                    // < 25, so Load More stays; page 3 gives 30 < 25, which is false, and hides
                    // it.
                    isLoadmore = pageIndex * pageSize < TotalItem;
                    StateHasChanged();
                }
                UnLockUI();
            }
        }

        private void NextPage()
        {
            // Uses the same test as isLoadmore, so a click after the last page does nothing.
            if (pageIndex * pageSize < TotalItem)
            {
                pageIndex += 1;
                GetBuyHistory(pageSize, pageIndex);
            }
        }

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
