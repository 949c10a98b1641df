/*
 * Shows the top categories for the signed-in user's country as a grid of cards. OnInitialized
 * subscribes to EventService.ReloadAndRefreshRequested and starts the first load. Each later event
 * reloads the list through the renderer's dispatcher, and Dispose removes the handler. Gift also
 * uses CategoryCard, so a change to the card changes both pages.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using VelteVik.Components.Layout;
using VelteVik.Model;
using VelteVik.Servies;

namespace VelteVik.Components.Pages;

/// <summary>
/// The top categories for the wallet's country, each linking to its product list. Reloads when
/// CreateDefaultUserData raises ReloadAndRefreshRequested after a wallet is created or imported.
/// </summary>
[Layout(typeof(MainLayout))]
[Route("/home")]
public class Home : ComponentBase, IDisposable
{
    [Inject]
    private IAppServices AppService { get; set; } = default!;
    [Inject]
    private EventService EventService { get; set; } = default!;
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    /// <summary>
    /// Replaced wholesale by each successful load, unlike Gift, which appends pages.
    /// </summary>
    private List<Category> Categories = new List<Category>();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "mt-top");
        builder.AddMarkupContent(2, "<div class=\"extraHeader\"><div class=\"section-title\">Top categories</div></div>");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "mt-top-2 transactions");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "row");
        foreach (var item in Categories)
        {
            CategoryCard(builder, 7, item);
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// A category card linking to its product list; Gift lists its categories with the same card.
    /// </summary>
    internal static void CategoryCard(RenderTreeBuilder builder, int sequence, Category item)
    {
        // The region gives the card its own sequence space: the numbers 0 to 15 below are scoped
        // to it, so callers can emit one card per loop pass under a single sequence number.
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "col-6 mt-2");
        builder.OpenElement(2, "a");
        // A relative link resolved against base href /, e.g. CategoryId 7 gives /productlist/7.
        builder.AddAttribute(3, "href", "productlist/" + item.CategoryId.ToString());
        builder.AddAttribute(4, "class", "card card-with-icon");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "card-body text-center");
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "card-icon mb-2");
        builder.OpenElement(9, "img");
        builder.AddAttribute(10, "src", item.Image);
        builder.AddAttribute(11, "alt", "img");
        builder.AddAttribute(12, "class", "imaged w-100");
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(13, "h3");
        builder.AddAttribute(14, "class", "card-titlde mb-1");
        builder.AddContent(15, item.Name);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    protected override void OnInitialized()
    {
        // Dispose removes this handler; without that, the circuit-scoped EventService would keep
        // calling into this component after it leaves the page.
        EventService.ReloadAndRefreshRequested += ReloadAndRefresh;
        GetTopCategories();
    }

    private void ReloadAndRefresh()
    {
        // The event may be raised outside this component's render context, so the reload is
        // dispatched through InvokeAsync before it touches state or calls StateHasChanged.
        InvokeAsync(GetTopCategories);
    }

    private async void GetTopCategories()
    {
        LockUI();
        // Without a user detail, an empty country is sent.
        string country = Setting.UserBasicDetail != null ? Setting.UserBasicDetail.Country : "";
        GetTopCategoryPageResponse res;
        try
        {
            res = await AppService.GetTopCategories(country);
        }
        catch (Exception)
        {
            UnLockUI();
            await JSRuntime.InvokeVoidAsync("ShowMsg", "Downloading data failed. Please try again");
            return;
        }
        if (res.IsSuccess && res.data != null)
        {
            Categories = res.data;
            StateHasChanged();
        }
        UnLockUI();
    }

    public void Dispose()
    {
        EventService.ReloadAndRefreshRequested -= ReloadAndRefresh;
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
