/*
 * Tests the wallet actions in MainLayout: creating and importing a wallet, the opening balances,
 * receive, send, swap and the scan setters. Most tests start from fixture.CreateWallet, which
 * returns the rendered layout and fills Setting with the new user, active account and assets.
 * Actions are driven by finding elements again inside Retry. Results are read back from Setting,
 * secure storage, the navigation URI and the recorded JS calls.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using VelteVik.Components.Layout;
using VelteVik.Model;
using VelteVik.Servies;
using Xunit;

namespace VelteVik.Tests;

/// <summary>The wallet jobs of the layout: create, import, balances, receive, send, swap, scan.</summary>
[Collection("App")]
public class WalletTests(AppFixture fixture)
{
    /// <summary>
    /// Single throws when the symbol is missing or appears more than once among the active assets,
    /// so a duplicate or missing asset fails the test here.
    /// </summary>
    static Asset Balance(string symbol) => Setting.assetsActive!.Single(a => a.Symbol == symbol);

    [Fact]
    public async Task CreateWalletStoresItLoadsOpeningBalancesAndGoesHome()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);

        // The stored password is the MD5 of the one entered, not the plain text.
        Assert.Equal(new EventService().Md5Encode(AppFixture.Password), Setting.UserBasicDetail!.Password);
        // A new wallet gets a twelve-word seed phrase, and its active account is the user's
        // address.
        Assert.Equal(12, Setting.UserBasicDetail.SeedPhrases.Split(' ').Length);
        Assert.Equal(Setting.UserBasicDetail.Address, Setting.accountActive!.Address);
        Assert.NotNull(await SecureStorage.GetAsync("UserBasicDetail"));
        // A new wallet opens with 100 USDT.
        Assert.Equal(100, Balance("USDT").Amount);
        Assert.EndsWith("/home", ctx.Services.GetRequiredService<NavigationManager>().Uri);
    }

    [Fact]
    public void CreateWalletRefusesASponsorOfWrongLengthOrThatNoMemberHas()
    {
        using var ctx = fixture.NewContext();
        var layout = ctx.Render<MainLayout>();
        RenderedExtensions.Retry(() => layout.Find("#password1").Input(AppFixture.Password));
        RenderedExtensions.Retry(() => layout.Find("#password2").Input(AppFixture.Password));
        RenderedExtensions.Retry(() => layout.Find("#termsModal button.w100-bt1").Click());

        // "abc" fails the length check as it is typed and disables the create button without any
        // backend call.
        RenderedExtensions.Retry(() => layout.Find("#createSponsor").Input("abc"));
        Assert.Contains("Sponsor is invalid", layout.Markup);
        Assert.True(layout.Find("#CreateWalletModel button.btn-lg").HasAttribute("disabled"));

        // Six characters pass the length check, so the refusal comes only after Create, when no
        // member has that code. No user is then set.
        RenderedExtensions.Retry(() => layout.Find("#createSponsor").Input("zzzzzz"));
        RenderedExtensions.Retry(() => layout.Find("#CreateWalletModel button.btn-lg").Click());
        layout.WaitForAssertion(() => Assert.Contains("Sponsor is invalid", layout.Markup));
        Assert.Null(Setting.UserBasicDetail);
    }

    [Fact]
    public void CreateWalletThatCannotBeStoredSaysSoAndStaysOffHome()
    {
        using var ctx = fixture.NewContext();
        var layout = ctx.Render<MainLayout>();
        RenderedExtensions.Retry(() => layout.Find("#password1").Input(AppFixture.Password));
        RenderedExtensions.Retry(() => layout.Find("#password2").Input(AppFixture.Password));
        RenderedExtensions.Retry(() => layout.Find("#termsModal button.w100-bt1").Click());
        // A directory created at the storage path makes saving the wallet fail. The finally block
        // removes it so later tests can store again. Directory.Delete without recursion removes it
        // only while it is empty.
        var storage = Environment.GetEnvironmentVariable("VELTEVIK_STORAGE")!;
        Directory.CreateDirectory(storage);
        try
        {
            RenderedExtensions.Retry(() => layout.Find("#CreateWalletModel button.btn-lg").Click());

            layout.WaitForAssertion(() => Assert.Contains(ctx.JSInterop.Invocations, i => i.Identifier == "ShowMsg" && (string)i.Arguments[0]! == "Saving the wallet failed. Please try again."));
            Assert.DoesNotContain("/home", ctx.Services.GetRequiredService<NavigationManager>().Uri);
        }
        finally
        {
            Directory.Delete(storage);
        }
    }

    [Fact]
    public void ImportWalletFindsTheMemberOfItsSeedPhraseAndRefusesElevenWords()
    {
        string phrase;
        int memberId;
        using (var first = fixture.NewContext())
        {
            fixture.CreateWallet(first);
            phrase = Setting.UserBasicDetail!.SeedPhrases;
            memberId = Setting.UserBasicDetail.UserID;
        }
        using var ctx = fixture.NewContext();
        var layout = ctx.Render<MainLayout>();
        RenderedExtensions.Retry(() => layout.Find("#password3").Input("654321"));
        RenderedExtensions.Retry(() => layout.Find("#password4").Input("654321"));
        RenderedExtensions.Retry(() => layout.Find("#ImporttermsModal button.w100-bt1").Click());

        // Skipping the first word leaves eleven, which is refused as typed and keeps the import
        // button disabled.
        RenderedExtensions.Retry(() => layout.Find("#ImportWalletModel textarea").Input(string.Join(' ', phrase.Split(' ').Skip(1))));
        Assert.Contains("Seed phrase is invalid (12 word).", layout.Markup);
        Assert.True(layout.Find("#ImportWalletModel button.btn-lg").HasAttribute("disabled"));

        RenderedExtensions.Retry(() => layout.Find("#ImportWalletModel textarea").Input(phrase));
        RenderedExtensions.Retry(() => layout.Find("#ImportWalletModel button.btn-lg").Click());
        // Importing the full phrase finds the same member again. It marks the wallet backed up and
        // stores the hash of the new password, 654321.
        layout.WaitForAssertion(() => Assert.Equal(memberId, Setting.UserBasicDetail?.UserID));
        Assert.True(Setting.UserBasicDetail!.IsBackup);
        Assert.Equal(new EventService().Md5Encode("654321"), Setting.UserBasicDetail.Password);
    }

    [Fact]
    public void ReceiveDrawsTheActiveAddressAsQrCode()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);

        RenderedExtensions.Retry(() => layout.FindByText("#sidebarPanel a", "Receive").Click());

        var call = ctx.JSInterop.VerifyInvoke("generateQrCode");
        // The QR call gets the active address and the id of its container, in that order.
        Assert.Equal(new object[] { Setting.accountActive!.Address, "qrCodeContainer" }, call.Arguments);
    }

    [Fact]
    public void SendMovesTheBalanceAndRefusesAnInvalidAddressOrTooLargeAnAmount()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        var receiver = "0x" + new string('b', 40);
        RenderedExtensions.Retry(() => layout.Find("#ddlAsset").Change("USDT"));

        // "0x1234" is no valid address and 500 exceeds the 100 USDT held. Both messages show after
        // a single Send.
        RenderedExtensions.Retry(() => layout.Find("#txtReceiver").Change("0x1234"));
        RenderedExtensions.Retry(() => layout.Find("input[placeholder='Enter an amount']").Change("500"));
        RenderedExtensions.Retry(() => layout.FindByText("#sendActionSheet button", "Send").Click());
        Assert.Contains("Address is invalid", layout.Markup);
        Assert.Contains("Account balance is insufficient", layout.Markup);

        RenderedExtensions.Retry(() => layout.Find("#txtReceiver").Change(receiver));
        RenderedExtensions.Retry(() => layout.Find("input[placeholder='Enter an amount']").Change("40"));
        RenderedExtensions.Retry(() => layout.FindByText("#sendActionSheet button", "Send").Click());
        // A valid send first shows the gas field, and only Confirm moves the funds: 100 less 40
        // leaves 60.
        layout.WaitForAssertion(() => Assert.Contains("txtSendTokenGas", layout.Markup));
        RenderedExtensions.Retry(() => layout.FindByText("#sendActionSheet button", "Confirm").Click());

        layout.WaitForAssertion(() => Assert.Equal(60, Balance("USDT").Amount));
        ctx.JSInterop.VerifyInvoke("ShowMsg").Arguments.Contains("Send token successfully");
    }

    [Fact]
    public void SwapQuotesAndMovesTheBalanceAtTheTokenPricesAndRefusesTheSameTokenOnBothSides()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        RenderedExtensions.Retry(() => layout.FindAll("#exchangeActionSheet select")[0].Change("ARC"));
        RenderedExtensions.Retry(() => layout.FindAll("#exchangeActionSheet select")[1].Change("ARC"));
        // The same token on both sides is refused as soon as the second select changes.
        Assert.Contains("To must different From", layout.Markup);

        RenderedExtensions.Retry(() => layout.FindAll("#exchangeActionSheet select")[1].Change("USDT"));
        RenderedExtensions.Retry(() => layout.Find("#exchangeActionSheet input[placeholder='Enter an amount']").Input("200"));
        RenderedExtensions.Retry(() => layout.FindByText("#exchangeActionSheet button", "Swap").Click());
        // 200 ARC is quoted as 9.98 USDT.
        layout.WaitForAssertion(() => Assert.StartsWith("9.98000", layout.Find("#txtSwapBuy").GetAttribute("value")));
        RenderedExtensions.Retry(() => layout.FindByText("#exchangeActionSheet button", "Confirm").Click());

        // After Confirm, USDT goes from 100 to 110 and ARC ends at 800 after 200 leave, so the
        // opening ARC was 1000. The last lock call must be UnLockUI.
        layout.WaitForAssertion(() => Assert.Equal(110, Balance("USDT").Amount));
        Assert.Equal(800, Balance("ARC").Amount);
        Assert.Equal("UnLockUI", ctx.JSInterop.Invocations.Last(i => i.Identifier is "LockUI" or "UnLockUI").Identifier);
    }

    [Fact]
    public void ScanSettersFillTheFieldsTheirJobsUse()
    {
        using var ctx = fixture.NewContext();
        var layout = ctx.Render<MainLayout>();
        var address = "0x" + new string('c', 40);

        // The static setters only store values. layout.Render() is what shows them in the sponsor
        // and receiver fields.
        MainLayout.UpdateSendTokenAddress(address);
        MainLayout.UpdateScanQRUser("abcdef");
        MainLayout.UpdateImportScanQRUser("123abc");
        layout.Render();

        Assert.Equal("abcdef", layout.Find("#createSponsor").GetAttribute("value"));
        Assert.Equal("123abc", layout.Find("#importSponsor").GetAttribute("value"));
        RenderedExtensions.Retry(() => layout.FindByText("#sendActionSheet button", "Send").Click());
        // With the scanned address already filled in, Send does not ask for one.
        Assert.DoesNotContain("Please enter or scan address", layout.Markup);
        Assert.Equal(address, layout.Find("#txtReceiver").GetAttribute("value"));
    }
}
