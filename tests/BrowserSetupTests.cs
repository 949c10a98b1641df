/*
 * Checks that the dapp browser passes the typed address to the openWebPage JS call, and that the
 * settings page's dialog links point at dialogs the layout renders.
 */
using Bunit;
using VelteVik.Components.Layout;
using VelteVik.Components.Pages;
using Xunit;

namespace VelteVik.Tests;

/// <summary>The dapp browser and the settings page.</summary>
[Collection("App")]
public class BrowserSetupTests(AppFixture fixture)
{
    [Fact]
    public void BrowserOpensTheTypedAddressAndNothingWhenEmpty()
    {
        using var ctx = fixture.NewContext();
        var browser = ctx.Render<Browser>();

        // Go with an empty address makes no call. The later address is trimmed of its surrounding
        // spaces before it is passed on.
        RenderedExtensions.Retry(() => browser.FindByText("button", "Go").Click());
        Assert.DoesNotContain(ctx.JSInterop.Invocations, i => i.Identifier == "openWebPage");
        RenderedExtensions.Retry(() => browser.Find("#txtWebUrl").Change(" http://127.0.0.1:5000/p2p "));
        RenderedExtensions.Retry(() => browser.FindByText("button", "Go").Click());

        Assert.Equal("http://127.0.0.1:5000/p2p", ctx.JSInterop.VerifyInvoke("openWebPage").Arguments[0]);
    }

    [Fact]
    public void SettingsOpenTheLayoutsAccountTokenAndImportDialogs()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var layout = ctx.Render<MainLayout>();
        var setup = ctx.Render<Setup>();

        // The settings page holds only the links. The three dialogs they target, in this order,
        // are found in the layout rendered beside it.
        var targets = setup.FindAll("[data-bs-toggle=modal]").Select(a => a.GetAttribute("data-bs-target")!).ToList();

        Assert.Equal(new[] { "#ModalBasic", "#AddtokenForm", "#ImportAccountModel" }, targets);
        Assert.All(targets, target => Assert.Contains("modal", layout.Find(target).ClassName));
    }
}
