/*
 * Shows the signed-in user's P2P transactions as a list that grows one page at a time.
 * OnInitialized clears the list and loads page 1. GetMyP2pCom builds a MyP2p request from
 * Setting.UserBasicDetail and Setting.accountActive, appends the returned rows to History, stores
 * TotalItem and sets isLoadmore. The Load More button calls NextPage, which advances pageIndex and
 * loads the next page. History, pageIndex, TotalItem and isLoadmore carry state across these
 * calls, and BuildRenderTree draws each entry with AddHistoryItem as a link to its detail page.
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

    [Route("/p2phistory")]
    public class P2pHistory : ComponentBase
    {
        [Inject] private IAppServices AppService { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private NavigationManager NavManager { get; set; }

        /// <summary>
        /// One fixed size, used for the request and for the "more pages" arithmetic in both
        /// GetMyP2pCom and NextPage.
        /// </summary>
        private int pageSize = 10;
        /// <summary>
        /// Page numbers start at 1, so pageIndex * pageSize is the count of rows requested so far.
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// Rows from each page are appended here and never replaced, so the list holds every page
        /// loaded since initialization.
        /// </summary>
        private List<P2pComData> History = new List<P2pComData>();
        private bool isLoadmore;
        private int TotalItem;

        protected override void OnInitialized()
        {
            // Resetting here makes each new instance of the page start from an empty list at page
            // 1.
            History = new List<P2pComData>();
            pageIndex = 1;
            GetMyP2pCom(pageSize, pageIndex);
        }

        private async void GetMyP2pCom(int pageSize, int pageIndex)
        {
            // The lock is taken before the session check. When there is no user or no active
            // account, the method skips the request and unlocks at the end, and the list stays at
            // "No data".
            LockUI();
            if (Setting.UserBasicDetail != null && Setting.accountActive != null)
            {

                MyP2p model = new MyP2p();
                model.MemberId = Setting.UserBasicDetail.UserID;
                model.UserAccountId = Setting.accountActive.AccountId;
                model.PageIndex = pageIndex;
                model.PageSize = pageSize;
                GetMyP2pModel apiResponse;
                try
                {
                    apiResponse = await AppService.GetMyP2pCom(model);
                }
                catch (Exception)
                {
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }

                if (apiResponse.IsSuccess)
                {
                    // Rows are added only when the payload and its inner list are both present;
                    // otherwise the page stays as it was and no message is shown.
                    if (apiResponse.data != null && apiResponse.data.data != null && History != null)
                    {
                        History.AddRange(apiResponse.data.data);
                        TotalItem = apiResponse.data.totalItem;
                        // With TotalItem 25, pages 1 and 2 show the button (10 and 20 < 25), and
                        // page 3 (30 ≥ 25) hides it.
                        isLoadmore = pageIndex * pageSize < TotalItem;
                        StateHasChanged();

                    }
                }
            }
            UnLockUI();

        }

        private void NextPage()
        {
            // Repeats the isLoadmore test against the current TotalItem. If more rows exist, it
            // advances the page and loads it; if not, it hides the button.
            if (pageIndex * pageSize < TotalItem)
            {
                pageIndex = pageIndex + 1;
                GetMyP2pCom(pageSize, pageIndex);

            }
            else
            {
                isLoadmore = false;
                StateHasChanged();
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

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mt-top");
            builder.AddMarkupContent(2, "<div class=\"extraHeader\"><div class=\"section-title\">P2P History</div></div>\n");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "mt-top-2 mt-top3");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "transactions");

            // "No data" also shows during the first load, before any rows have arrived.
            if (History != null && History.Count > 0)
            {
                foreach (P2pComData entry in History)
                {
                    // Every item uses sequence 7; the region inside AddHistoryItem keeps each
                    // item's inner numbers separate.
                    AddHistoryItem(builder, 7, entry);
                }

                if (isLoadmore)
                {
                    builder.OpenElement(8, "div");
                    builder.AddAttribute(9, "class", "section mt-2 mb-2");
                    builder.OpenElement(10, "button");
                    builder.AddAttribute(11, "type", "button");
                    builder.AddAttribute(12, "class", "btn btn-outline-warning btn-block");
                    // NextPage takes no arguments and is wrapped as the click callback. Its own
                    // StateHasChanged calls cover re-rendering after the async load.
                    builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage));
                    builder.AddContent(14, "Load More");
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(15, "<div class=\"row\"><div class=\"col-12 mt-2 mb-2 transparent\"><p class=\"text-danger transparent w-100\">\nNo data\n</p></div></div>");
            }

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void AddHistoryItem(RenderTreeBuilder builder, int sequence, P2pComData entry)
        {
            bool isBuy = entry.IsBuyType == 1;
            // A null Created gives an empty string; otherwise only day, short month name and year
            // are shown.
            string created = entry.Created?.ToString("dd MMM yyyy") ?? "";
            // Status 1 shows Processing and 2 shows Done; any other value shows Cancel. The detail
            // page labels status 2 as Success.
            string statusText = entry.Status == 1 ? " - Processing" : entry.Status == 2 ? " - Done" : " - Cancel";

            builder.OpenRegion(sequence);
            builder.OpenElement(0, "a");
            // The relative href resolves against the app's base URI to the detail route, for
            // example "p2pdetail/42" for id 42.
            builder.AddAttribute(1, "href", "p2pdetail/" + entry.P2pComId.ToString());
            builder.AddAttribute(2, "class", "item");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "detail");
            builder.OpenElement(5, "div");
            builder.OpenElement(6, "strong");
            // Status 2 is green and any status other than 1 or 2 is red; Processing gets no colour
            // class.
            if (entry.Status == 2)
            {
                builder.AddAttribute(7, "class", "text-success");
            }
            else if (entry.Status != 1)
            {
                builder.AddAttribute(8, "class", "text-danger");
            }
            builder.AddContent(9, created);
            builder.AddContent(10, statusText);
            builder.CloseElement();
            builder.OpenElement(11, "p");
            builder.AddContent(12, isBuy ? "Payment " : "Receive payment ");
            builder.AddContent(13, string.Format("{0:N2}", entry.FiatAmount));
            builder.AddContent(14, " ");
            builder.AddContent(15, entry.FiatSymbol);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "right");
            builder.OpenElement(18, "div");
            // A buy shows the crypto amount in green with " + ", and a sell shows it in red with "
            // - ".
            builder.AddAttribute(19, "class", isBuy ? "price text-success" : "price text-danger");
            builder.AddContent(20, isBuy ? " + " : " - ");
            builder.AddContent(21, string.Format("{0:N2}", entry.Amount));
            builder.AddContent(22, " ");
            builder.AddContent(23, entry.Symbol);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseRegion();
        }
    }
}
