/*
 * Drives the P2P page end to end through bUnit against the app fixture's backend. Each test makes
 * a fresh wallet so it starts from the opening balances. It fills the order form through the
 * shared Quote helper, then checks the quote, the confirmation, the navigation to the detail
 * route, and what the history, detail and balance screens show afterwards.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using VelteVik.Components.Pages;
using VelteVik.Model;
using Xunit;

namespace VelteVik.Tests;

/// <summary>P2P buy and sell, and their history and detail.</summary>
[Collection("App")]
public class P2pTests(AppFixture fixture)
{
    /// <summary>
    /// Renders a new P2p page in the given context and walks the form in a fixed order: order type,
    /// token USDT, payment method, amount, then Continues. Each lambda searches for its element
    /// again, so every Retry attempt acts on what is rendered at that moment.
    /// </summary>
    static IRenderedComponent<P2p> Quote(BunitContext ctx, string type, string method, string amount)
    {
        var p2p = ctx.Render<P2p>();
        // The second select holds three options only once the token list has loaded, so nothing is
        // changed before then.
        p2p.WaitForAssertion(() => Assert.Equal(3, p2p.FindAll("select")[1].Children.Length));
        RenderedExtensions.Retry(() => p2p.FindAll("select")[0].Change(type));
        RenderedExtensions.Retry(() => p2p.FindAll("select")[1].Change("USDT"));
        RenderedExtensions.Retry(() => p2p.Find("#swapDdlBuyContract").Change(method));
        RenderedExtensions.Retry(() => p2p.Find("input[type=text]").Change(amount));
        RenderedExtensions.Retry(() => p2p.FindByText("button", "Continues").Click());
        return p2p;
    }

    [Fact]
    public void BuyQuotesInThePaymentMoneyPostsAndIsListedWithItsDetail()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var p2p = Quote(ctx, "1", "2", "10");

        // A buy with method "2" is quoted in VND, so 10 USDT at 25,250 gives the 252,500 VND total
        // checked next.
        p2p.WaitForAssertion(() => Assert.Contains("1 USDT = 25,250 VND", p2p.Markup));
        Assert.Contains("252,500 VND", p2p.Markup);
        Assert.Equal("Shop Bank Viet Nam", p2p.FindAll("input")[0].GetAttribute("value"));
        RenderedExtensions.Retry(() => p2p.FindByText("button", "Confirm").Click());
        var nav = ctx.Services.GetRequiredService<NavigationManager>();
        p2p.WaitForAssertion(() => Assert.Contains("/p2pdetail/", nav.Uri));

        var history = ctx.Render<P2pHistory>();
        history.WaitForAssertion(() => Assert.Contains(" - Processing", history.Markup));
        // The history link is relative, so it is compared with the part of the URI from
        // "p2pdetail/" onward.
        Assert.Equal(nav.Uri.Substring(nav.Uri.IndexOf("p2pdetail/")), history.Find("a").GetAttribute("href"));
        // The order id is the last segment of the URI the confirmation navigated to.
        var detail = ctx.Render<P2pDetail>(p => p.Add(c => c.p2pComId, nav.Uri.Split('/').Last()));
        detail.WaitForAssertion(() => Assert.Contains("10.00 USDT", detail.Markup));
        Assert.Contains("Processing", detail.Markup);
    }

    [Fact]
    public void BackShowsTheFirstTokenAndPaymentMethodAndQuotesInThem()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var p2p = Quote(ctx, "1", "2", "10");
        p2p.WaitForAssertion(() => Assert.Contains("1 USDT = 25,250 VND", p2p.Markup));

        // After Back, a second Continues quotes in the first token and payment method, so the page
        // shows 10.00 BNB priced in USD and no VND.
        RenderedExtensions.Retry(() => p2p.FindByText("button", "Back").Click());
        RenderedExtensions.Retry(() => p2p.FindByText("button", "Continues").Click());

        p2p.WaitForAssertion(() => Assert.Contains("10.00 BNB", p2p.Markup));
        Assert.Contains(" USD", p2p.Markup);
        Assert.DoesNotContain("VND", p2p.Markup);
    }

    [Fact]
    public void SellChecksTheBalanceAndBankDetailsThenTakesTheTokens()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        // Type "0" is a sell, and 500 USDT is more than the opening 100, so the balance check
        // refuses it.
        var tooMuch = Quote(ctx, "0", "1", "500");
        tooMuch.WaitForAssertion(() => Assert.Contains("Account balance is insufficient.", tooMuch.Markup));

        var p2p = Quote(ctx, "0", "1", "30");
        p2p.WaitForAssertion(() => Assert.Contains("You will get", p2p.Markup));
        // Selling 30 USDT shows 29.70 USD.
        Assert.Contains("29.70 USD", p2p.Markup);
        RenderedExtensions.Retry(() => p2p.FindByText("button", "Confirm").Click());
        // Confirm with empty bank fields stops at validation and does not navigate.
        Assert.Contains("Bank Name is required", p2p.Markup);

        RenderedExtensions.Retry(() => p2p.FindAll("input")[0].Change("My Bank"));
        RenderedExtensions.Retry(() => p2p.FindAll("input")[1].Change("12345"));
        RenderedExtensions.Retry(() => p2p.FindAll("input")[2].Change("ME"));
        RenderedExtensions.Retry(() => p2p.FindByText("button", "Confirm").Click());
        var nav = ctx.Services.GetRequiredService<NavigationManager>();
        p2p.WaitForAssertion(() => Assert.Contains("/p2pdetail/", nav.Uri));

        // A new P2p render reloads the balances, so the opening 100 USDT less the 30 sold leaves
        // 70.
        ctx.Render<P2p>().WaitForAssertion(() => Assert.Equal(70, Setting.assetsActive!.Single(a => a.Symbol == "USDT").Amount));
    }
}
