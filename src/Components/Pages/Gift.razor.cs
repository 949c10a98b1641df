/*
 * Lists gift categories for the user's country in a grid, filtered by a search box and loaded ten
 * at a time behind a Load More button. GetCategory sends the current Search text, the country and
 * the page to IAppServices and appends the returned page to Categories. SearchCategory resets the
 * list and the paging before asking again, while NextPage only advances the page.
 * Home.CategoryCard draws each card.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using VelteVik.Components.Layout;
using VelteVik.Model;
using VelteVik.Servies;

namespace VelteVik.Components.Pages;

/// <summary>
/// The market: every category, searched by name and loaded one page at a time, each linking to its
/// product list.
/// </summary>
[Layout(typeof(MainLayout))]
[Route("/gift")]
public class Gift : ComponentBase
{
    [Inject]
    private IAppServices AppService { get; set; } = default!;
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    /// <summary>
    /// pageIndex is 1-based, as in SendHistory.
    /// </summary>
    int pageSize = 10;
    int pageIndex = 1;
    /// <summary>
    /// Kept between requests so that NextPage asks for the same filter as the first page.
    /// </summary>
    private string Search = "";
    private List<Category> Categories = new List<Category>();
    private bool isLoadmore;
    private int TotalItem;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "mt-top");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "extraHeader");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "search-form-product");
        builder.AddAttribute(6, "style", "width:100%");
        builder.OpenElement(7, "input");
        builder.AddAttribute(8, "type", "text");
        builder.AddAttribute(9, "id", "txtSearchCategory");
        builder.AddAttribute(10, "class", "form-control");
        builder.AddAttribute(11, "placeholder", "Search");
        builder.AddAttribute(12, "value", Search);
        // Handled by SearchCategory instead of a binder, because a change must also reset the list
        // and reload it.
        builder.AddAttribute(13, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, SearchCategory));
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "mt-top-2 transactions");
        if (Categories.Count > 0)
        {
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "row");
            foreach (var item in Categories)
            {
                // Every card shares sequence 18; CategoryCard opens a region there, so its own
                // sequence numbers start at 0 and do not clash with this method's.
                Home.CategoryCard(builder, 18, item);
            }
            builder.CloseElement();
            if (isLoadmore)
            {
                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", "section mt-2 mb-2");
                builder.OpenElement(21, "button");
                builder.AddAttribute(22, "type", "button");
                builder.AddAttribute(23, "class", "btn btn-outline-warning btn-block");
                builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage));
                builder.AddContent(25, "Load More");
                builder.CloseElement();
                builder.CloseElement();
            }
        }
        else
        {
            builder.AddMarkupContent(26, "<div class=\"row\"><div class=\"col-12 mt-2 mb-2 transparent\"><p class=\"text-danger transparent w-100\">No data</p></div></div>");
        }
        builder.CloseElement();
        builder.CloseElement();
    }

    protected override void OnInitialized()
    {
        GetCategory(pageSize, pageIndex);
    }

    /// <summary>
    /// A new search starts again from the first page with an empty list.
    /// </summary>
    private void SearchCategory(ChangeEventArgs e)
    {
        Search = e.Value?.ToString() ?? "";
        // A new list drops the old results at once, so the page shows No data until the first page
        // of the new search arrives.
        Categories = new List<Category>();
        isLoadmore = false;
        pageIndex = 1;
        GetCategory(pageSize, pageIndex);
    }

    private async void GetCategory(int pageSize, int pageIndex)
    {
        LockUI();
        GetCategory request = new GetCategory();
        // Without a user detail, the country is sent as an empty string.
        request.Country = Setting.UserBasicDetail != null ? Setting.UserBasicDetail.Country : "";
        request.Search = Search;
        request.PageSize = pageSize;
        request.PageIndex = pageIndex;
        GetCategoryPageResponse res;
        try
        {
            res = await AppService.GetCategory(request);
        }
        catch (Exception)
        {
            UnLockUI();
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
            return;
        }
        // Anything other than a successful reply with items leaves the list and the button
        // unchanged; the lock is released either way.
        if (res.IsSuccess && res.data != null && res.data.data != null)
        {
            Categories.AddRange(res.data.data);
            TotalItem = res.data.totalItem;
            // With pageSize 10 and TotalItem 10, page 1 gives 10 < 10, which is false, so no
            // button appears for exactly one full page.
            isLoadmore = pageIndex * pageSize < TotalItem;
            StateHasChanged();
        }
        UnLockUI();
    }

    private void NextPage()
    {
        // Keeps a click that arrives after the last page from issuing another request.
        if (pageIndex * pageSize < TotalItem)
        {
            pageIndex += 1;
            GetCategory(pageSize, pageIndex);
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
