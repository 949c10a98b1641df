/*
 * Checks where AppLaunch sends the user from the emptied state NewContext leaves, and the unlock
 * and log-out round trip.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using VelteVik.Components.Pages;
using VelteVik.Model;
using Xunit;

namespace VelteVik.Tests;

[Collection("App")]
public class LaunchTests(AppFixture fixture)
{
    [Fact]
    public async Task LaunchWithoutWalletSeedsNetworksAndGoesHome()
    {
        using var ctx = fixture.NewContext();
        var nav = ctx.Services.GetRequiredService<NavigationManager>();

        // Without a stored wallet, launch seeds user networks 1 and 56, makes 56 active, stores
        // them under userNetworks and loads six available networks before going home.
        var launch = ctx.Render<AppLaunch>();

        launch.WaitForAssertion(() => Assert.EndsWith("/home", nav.Uri));
        Assert.Equal(new[] { "1", "56" }, Setting.userNetworks!.Select(n => n.IdNetworks));
        Assert.Equal("56", Setting.networksActive!.IdNetworks);
        Assert.NotNull(await SecureStorage.GetAsync("userNetworks"));
        Assert.Equal(6, Setting.fullNetworks!.Count);
    }

    [Fact]
    public async Task LaunchWithStoredWalletGoesToLogin()
    {
        using var ctx = fixture.NewContext();
        // A stored UserBasicDetail is enough for launch to choose the login page. Its fields are
        // loaded into Setting as stored.
        await SecureStorage.SetAsync("UserBasicDetail", "{\"UserID\":3,\"Password\":\"x\",\"Address\":\"0x00\",\"SeedPhrases\":\"a\",\"IsBackup\":false,\"Country\":\"null\"}");
        var nav = ctx.Services.GetRequiredService<NavigationManager>();

        var launch = ctx.Render<AppLaunch>();

        launch.WaitForAssertion(() => Assert.EndsWith("/login", nav.Uri));
        Assert.Equal(3, Setting.UserBasicDetail!.UserID);
    }

    [Fact]
    public void UnlockNeedsTheWalletPasswordAndLogOutLocksAgain()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        var nav = ctx.Services.GetRequiredService<NavigationManager>();
        var login = ctx.Render<Login>();

        // Unlock is checked three ways: an empty field gives the required message, a wrong
        // password gives the invalid one, and only the wallet's password goes home. Each result is
        // read right after its click.
        RenderedExtensions.Retry(() => login.FindByText("button", "Unlock").Click());
        Assert.Contains("Password is required.", login.Markup);
        RenderedExtensions.Retry(() => login.Find("#loginPassword").Change("654321"));
        RenderedExtensions.Retry(() => login.FindByText("button", "Unlock").Click());
        Assert.Contains("Password is invalid", login.Markup);
        RenderedExtensions.Retry(() => login.Find("#loginPassword").Change(AppFixture.Password));
        RenderedExtensions.Retry(() => login.FindByText("button", "Unlock").Click());
        Assert.EndsWith("/home", nav.Uri);

        // Log out in the layout's sidebar returns to the login page.
        RenderedExtensions.Retry(() => layout.FindByText("#sidebarPanel a", "Log out").Click());
        Assert.EndsWith("/login", nav.Uri);
    }
}
