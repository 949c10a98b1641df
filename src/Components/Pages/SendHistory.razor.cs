/*
 * Lists the gifts the current user has sent from the active account, one page at a time.
 * OnInitialized clears the list and requests page 1. Each successful response is appended to
 * History, the server's total count is stored and isLoadmore is recomputed. That flag decides
 * whether a Load More button appears, and the button calls NextPage, which moves pageIndex forward
 * and requests the next page. Each row links to /senddetail/{id}. Requests run only when Setting
 * holds both user details and an active account.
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
    [Layout(typeof(MainLayout))]
    [Route("/sendhistory")]
    public class SendHistory : ComponentBase
    {
        [Inject]
        private IAppServices AppService { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private NavigationManager NavManager { get; set; }
        /// <summary>
        /// Page size is fixed at 10. pageIndex counts from 1 and always holds the last page
        /// requested.
        /// </summary>
        int pageSize = 10;
        int pageIndex = 1;
        /// <summary>
        /// Grows as pages are appended; only OnInitialized replaces it with an empty list.
        /// </summary>
        private List<SendProductRespone> History = new List<SendProductRespone>();
        private bool isLoadmore;
        /// <summary>
        /// Total reported by the server; both the isLoadmore calculation and NextPage compare
        /// against it.
        /// </summary>
        private int TotalItem;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mt-top");
            builder.AddMarkupContent(2, "<div class=\"extraHeader\"><div class=\"section-title\">Send Gift History</div></div>\r\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "mt-top-2 mt-top3");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "transactions");
            // An empty list shows "No data", which is also what appears while the first page is
            // still loading.
            if (History != null && History.Count > 0)
            {
                for (int i = 0; i < History.Count; i++)
                {
                    builder.OpenElement(7, "a");
                    // The relative href resolves against the base URI to /senddetail/{id}, the
                    // SendDetail page's route.
                    builder.AddAttribute(8, "href", "senddetail/" + History[i].SendProductId.ToString());
                    builder.AddAttribute(9, "class", "item");
                    builder.OpenElement(10, "div");
                    builder.AddAttribute(11, "class", "detail");
                    builder.OpenElement(12, "div");
                    builder.OpenElement(13, "strong");
                    DateTime created = DateTime.Parse(History[i].Created.ToString());
                    builder.AddContent(14, created.ToString("dd MMM yyyy"));
                    builder.CloseElement();
                    builder.AddMarkupContent(15, "\r\n                                ");
                    builder.OpenElement(16, "p");
                    builder.AddContent(17, History[i].Receiver);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(18, "\r\n                        ");
                    builder.OpenElement(19, "div");
                    builder.AddAttribute(20, "class", "right");
                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "class", "price text-danger");
                    builder.AddContent(23, "- ");
                    // Count is shown after a leading "- "; for example a Count of 3 displays "-
                    // 3".
                    builder.AddContent(24, History[i].Count);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                // The button sits inside the non-empty branch, so it never appears together with
                // "No data".
                if (isLoadmore)
                {
                    builder.OpenElement(25, "div");
                    builder.AddAttribute(26, "class", "section mt-2 mb-2");
                    builder.OpenElement(27, "button");
                    builder.AddAttribute(28, "type", "button");
                    builder.AddAttribute(29, "class", "btn btn-outline-warning btn-block");
                    builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage));
                    builder.AddContent(31, "Load More");
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(32, "<div class=\"row\"><div class=\"col-12 mt-2 mb-2 transparent\"><p class=\"text-danger transparent w-100\">\r\n                            No data\r\n                        </p></div></div>");
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Resetting the list and index here makes every new instance of the page start again from
        /// page 1.
        /// </summary>
        protected override void OnInitialized()
        {
            History = new List<SendProductRespone>();
            pageIndex = 1;
            GetSendHistory(pageSize,pageIndex);
        }
        /// <summary>
        /// The parameters hide the fields of the same name, so this call uses only the values
        /// passed in.
        /// </summary>
        private async void GetSendHistory(int pageSize,int pageIndex)
        {
            // Without a logged-in user and an active account, nothing is requested and the overlay
            // is not shown.
            if (Setting.UserBasicDetail !=null && Setting.accountActive != null)
            {
                LockUI();
                MySendHistory sHistory = new MySendHistory();
                sHistory.MemberId = Setting.UserBasicDetail.UserID;
                sHistory.UserAccountId = Setting.accountActive.AccountId;
                sHistory.PageIndex = pageIndex;
                sHistory.PageSize = pageSize;
                GetSendProductModel res;
                try
                {
                    res = await AppService.GetSendHistory(sHistory);
                }
                catch (Exception)
                {
                    UnLockUI();
                    await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
                    return;
                }
                // A page is appended only when the response, its data and its item list are all
                // present.
                if (res.IsSuccess && History != null && res.data != null && res.data.data != null)
                {
                    History.AddRange(res.data.data);
                    TotalItem = res.data.totalItem;
                    // With 10 items per page and a total of 25: after page 2, 20 < 25 keeps the
                    // button; after page 3, 30 < 25 is false and hides it.
                    isLoadmore = pageIndex * pageSize < TotalItem;
                    UnLockUI();
                    StateHasChanged();
                }
                UnLockUI();
            } 
        }
        private void NextPage()
        {
            // Uses the same test as the isLoadmore calculation, with pageIndex as the last page
            // requested, before moving to the next page.
            if(pageIndex*pageSize < TotalItem)
            {
                pageIndex += 1;
                GetSendHistory(pageSize,pageIndex);
            }
            else
            {
                // Reached only if the total no longer exceeds the pages already loaded; hides the
                // button and re-renders.
                isLoadmore = false;
                StateHasChanged();
            }
        }
        /// <summary>
        /// Calls the global JavaScript overlay functions and does not wait for them to finish.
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
