/*
 * Exercises the gift-card market against the backend's catalog: the home page's top categories,
 * the market's paging and search, adding to the cart, buying from the cart and the buy history.
 * The balance and prices show only through cart totals and through whether Buy Now is enabled. One
 * test reads EventService by reflection to count the UpdateMainLayoutRequested handlers left after
 * navigating.
 */
using System.Reflection;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using VelteVik.Components.Pages;
using VelteVik.Model;
using VelteVik.Servies;
using Xunit;

namespace VelteVik.Tests;

/// <summary>The gift-card market: categories, products, cart, buy and its history.</summary>
[Collection("App")]
public class MarketTests(AppFixture fixture)
{
    [Fact]
    public void HomeListsTheTopCategories()
    {
        using var ctx = fixture.NewContext();
        var home = ctx.Render<Home>();

        // The four top categories appear in this order, and the first card links to category 1's
        // product list.
        home.WaitForAssertion(() => Assert.Equal(new[] { "Amazon", "Apple", "Google Play", "Netflix" }, home.FindAll("h3").Select(h => h.TextContent)));
        Assert.Equal("productlist/1", home.Find("a.card").GetAttribute("href"));
    }

    [Fact]
    public void MarketFindsACategoryBySearchAndLoadsASecondPage()
    {
        using var ctx = fixture.NewContext();
        var gift = ctx.Render<Gift>();
        // The market shows ten categories at first. Load More brings the other two, and with all
        // twelve shown no button is left.
        gift.WaitForAssertion(() => Assert.Equal(10, gift.FindAll("h3").Count));

        RenderedExtensions.Retry(() => gift.FindByText("button", "Load More").Click());
        gift.WaitForAssertion(() => Assert.Equal(12, gift.FindAll("h3").Count));
        Assert.Empty(gift.FindAll("button"));

        // The search typed in capitals still finds the single category whose name differs only in
        // case.
        RenderedExtensions.Retry(() => gift.Find("#txtSearchCategory").Change("STEAM"));
        gift.WaitForAssertion(() => Assert.Equal("Steam", gift.Find("h3").TextContent));
        Assert.Single(gift.FindAll("h3"));
        Assert.Equal("productlist/5", gift.Find("a.card").GetAttribute("href"));
    }

    [Fact]
    public void ProductListAddsToTheCartOnlyWithAWallet()
    {
        using var ctx = fixture.NewContext();
        // Without a wallet, the category's two products are listed but their add buttons are
        // disabled.
        var guest = ctx.Render<ProductList>(p => p.Add(c => c.CategoryId, "2"));
        guest.WaitForAssertion(() => Assert.Equal(2, guest.FindAll("button.btn-warning").Count));
        Assert.All(guest.FindAll("button.btn-warning"), b => Assert.True(b.HasAttribute("disabled")));

        fixture.CreateWallet(ctx);
        var list = ctx.Render<ProductList>(p => p.Add(c => c.CategoryId, "2"));
        list.WaitForAssertion(() => Assert.Contains("Apple", list.Markup));
        // Adds the second product twice, then the first once. The cart keeps rows in the order
        // first added and counts units per row; 110 is two units of 202 and one of 201.
        AppFixture.AddToCart(list, 1, 1);
        AppFixture.AddToCart(list, 1, 2);
        AppFixture.AddToCart(list, 0, 3);

        Assert.Equal(new[] { (202, 2), (201, 1) }, Setting.userCart!.products.Select(p => (p.ProductId, p.amount)));
        Assert.Equal(110, Setting.userCart.Totals);
    }

    [Fact]
    public void VisitingTheProductListAgainLeavesTheLayoutOneCartHandler()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var nav = ctx.Services.GetRequiredService<NavigationManager>();

        // After the three navigations and a settle, the event's private delegate field, read by
        // the event's name, must hold exactly one handler.
        nav.NavigateTo("/productlist/2");
        nav.NavigateTo("/home");
        nav.NavigateTo("/productlist/1");
        AppFixture.Settle();

        var events = ctx.Services.GetRequiredService<EventService>();
        var handlers = (Delegate)typeof(EventService).GetField(nameof(EventService.UpdateMainLayoutRequested), BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(events)!;
        Assert.Single(handlers.GetInvocationList());
    }

    [Fact]
    public void CartChecksThePaymentThenBuysAndTheBuyIsListedWithItsDetail()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        var list = ctx.Render<ProductList>(p => p.Add(c => c.CategoryId, "2"));
        list.WaitForAssertion(() => Assert.Contains("Apple", list.Markup));
        AppFixture.AddToCart(list, 1, 1);
        AppFixture.AddToCart(list, 0, 2);
        layout.Render();

        // The second row button raises the total to 110, more than the new wallet's balance.
        // Payment therefore reports the balance insufficient and disables Buy Now.
        RenderedExtensions.Retry(() => layout.FindAll("#CartDetail button.right-action-btn")[1].Click());
        Assert.Equal(110, Setting.userCart!.Totals);
        RenderedExtensions.Retry(() => layout.FindByText("#CartDetail button", "Payment").Click());
        layout.WaitForAssertion(() => Assert.Contains("Account balance is insufficient", layout.Markup));
        Assert.True(layout.FindByText("#CartConfirm button", "Buy Now").HasAttribute("disabled"));

        // Deleting the second row and lowering the first brings the total to 50, which the balance
        // covers. Raising that row twice disables Buy Now again, and lowering it twice returns to
        // 50.
        RenderedExtensions.Retry(() => layout.FindAll("#CartDetail button.right-action-btn-delete")[1].Click());
        RenderedExtensions.Retry(() => layout.FindAll("#CartDetail button.right-action-btn")[0].Click());
        Assert.Equal(50, Setting.userCart!.Totals);
        RenderedExtensions.Retry(() => layout.FindByText("#CartDetail button", "Payment").Click());
        layout.WaitForAssertion(() => Assert.False(layout.FindByText("#CartConfirm button", "Buy Now").HasAttribute("disabled")));
        RenderedExtensions.Retry(() => layout.FindAll("#CartDetail button.right-action-btn")[1].Click());
        RenderedExtensions.Retry(() => layout.FindAll("#CartDetail button.right-action-btn")[1].Click());
        RenderedExtensions.Retry(() => layout.FindByText("#CartDetail button", "Payment").Click());
        layout.WaitForAssertion(() => Assert.True(layout.FindByText("#CartConfirm button", "Buy Now").HasAttribute("disabled")));
        Assert.Contains("Account balance is insufficient", layout.Markup);
        RenderedExtensions.Retry(() => layout.FindAll("#CartDetail button.right-action-btn")[0].Click());
        RenderedExtensions.Retry(() => layout.FindAll("#CartDetail button.right-action-btn")[0].Click());
        Assert.Equal(50, Setting.userCart!.Totals);
        RenderedExtensions.Retry(() => layout.FindByText("#CartDetail button", "Payment").Click());
        layout.WaitForAssertion(() => Assert.False(layout.FindByText("#CartConfirm button", "Buy Now").HasAttribute("disabled")));
        // Buying empties the cart and navigates to the buy's detail route. The history then lists
        // that one buy, with the route's buydetail part as its link and the code the detail page
        // shows beside its single product line at 50.00.
        RenderedExtensions.Retry(() => layout.FindByText("#CartConfirm button", "Buy Now").Click());

        var nav = ctx.Services.GetRequiredService<NavigationManager>();
        layout.WaitForAssertion(() => Assert.Contains("/buydetail/", nav.Uri));
        Assert.Equal(0, Setting.userCart!.Numbers);
        var history = ctx.Render<BuyHistory>();
        history.WaitForAssertion(() => Assert.Single(history.FindAll("a.item")));
        var code = history.Find("a.item p").TextContent;
        Assert.Equal(nav.Uri.Substring(nav.Uri.IndexOf("buydetail/")), history.Find("a.item").GetAttribute("href"));

        var detail = ctx.Render<BuyDetail>(p => p.Add(c => c.buyProductId, nav.Uri.Split('/').Last()));
        detail.WaitForAssertion(() => Assert.Contains(code, detail.Markup));
        Assert.Equal("Apple $50", Assert.Single(detail.FindAll("strong")).TextContent);
        Assert.Contains("50.00", detail.Markup);
    }
}
