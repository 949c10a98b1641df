/*
 * Drives the layout's dialogs against the in-process backend and checks the static Setting state
 * they write: tokens added by contract and deleted, accounts created, imported, switched, renamed
 * and deleted, networks switched, added and removed, and the notification badge. Each test takes a
 * fresh context and a new wallet from the fixture, so counts start from one account and three
 * assets. Dialogs opened through JS are only recorded in loose mode, so an opening is checked on
 * the recorded OpenModel call while the dialog's markup, always rendered in the layout, is clicked
 * directly.
 */
using Bunit;
using VelteVik.Components.Layout;
using VelteVik.Model;
using Xunit;

namespace VelteVik.Tests;

/// <summary>Assets, accounts, networks and notifications in the layout's dialogs.</summary>
[Collection("App")]
public class AccountTests(AppFixture fixture)
{
    /// <summary>
    /// A contract the backend accepts; once added it is the last active asset, under the name
    /// asserted below.
    /// </summary>
    const string Cake = "0x0E09FaBB73Bd3Ade0a17ECC321fD13a19e81cE82";

    /// <summary>
    /// Enters a password on the ActionPassword keypad by clicking the button whose text is each
    /// digit in turn. Each click is retried and settled on its own, since a click can re-render the
    /// keypad before the next digit is found.
    /// </summary>
    static void Keypad(IRenderedComponent<MainLayout> layout, string digits)
    {
        foreach (var digit in digits)
        {
            RenderedExtensions.Retry(() => layout.FindByText("#ActionPassword button.btn-login", digit.ToString()).Click());
        }
    }

    [Fact]
    public void AddATokenByContractThenDeleteIt()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);

        // Forty '1' digits form a well-shaped address that the form still rejects with "Token
        // invalid" once the field is left. The message is awaited because the check answers
        // asynchronously.
        RenderedExtensions.Retry(() => layout.Find("#txtContract").Change("0x" + new string('1', 40)));
        RenderedExtensions.Retry(() => layout.Find("#txtContract").Blur());
        layout.WaitForAssertion(() => Assert.Contains("Token invalid", layout.Markup));

        RenderedExtensions.Retry(() => layout.Find("#txtContract").Change(Cake));
        RenderedExtensions.Retry(() => layout.Find("#txtContract").Blur());
        // The add button losing its disabled attribute shows that the lookup of the valid contract
        // has finished.
        layout.WaitForAssertion(() => Assert.False(layout.Find("#AddtokenForm button.btn-lg").HasAttribute("disabled")));
        RenderedExtensions.Retry(() => layout.Find("#AddtokenForm button.btn-lg").Click());
        layout.WaitForAssertion(() => Assert.Equal(4, Setting.assetsActive!.Count));
        Assert.Equal("PancakeSwap Token", Setting.assetsActive!.Last().Name);

        // The delete control at index 3 sits on the fourth asset row, the token just added.
        // Deleting it brings three assets back and also removes it from the active account's own
        // list.
        RenderedExtensions.Retry(() => layout.FindAll("#depositActionSheet .form-edit")[3].Click());
        layout.WaitForAssertion(() => Assert.Equal(3, Setting.assetsActive!.Count));
        Assert.DoesNotContain(Setting.accountActive!.Asset, a => a.Symbol == "CAKE");
    }

    [Fact]
    public void CreateImportSwitchAndRenameAccounts()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        var main = Setting.accountActive!;

        // The Account button creates a second account and makes it active, so the active address
        // is no longer the first one.
        RenderedExtensions.Retry(() => layout.FindByText("#ModalBasic button", "Account").Click());
        layout.WaitForAssertion(() => Assert.Equal(2, Setting.userAccount!.Count));
        Assert.NotEqual(main.Address, Setting.accountActive!.Address);

        // A key of 64 hex digits. The stored private key must equal this typed text, prefix
        // included.
        var key = "0x" + new string('7', 64);
        RenderedExtensions.Retry(() => layout.Find("#ImportAccountModel textarea").Change(key));
        RenderedExtensions.Retry(() => layout.Find("#ImportAccountModel .form-check").Click());
        RenderedExtensions.Retry(() => layout.Find("#ImportAccountModel button.btn-lg").Click());
        layout.WaitForAssertion(() => Assert.Equal(3, Setting.userAccount!.Count));
        var imported = Setting.accountActive!;
        Assert.Equal(key, imported.PrivateKey);
        // The import also makes the new account active and loads its balances, so the USDT amount
        // is awaited at 100.
        layout.WaitForAssertion(() => Assert.Equal(100, Setting.assetsActive!.Single(a => a.Symbol == "USDT").Amount));

        // Ticking the first row switches back to the first account. The switch is read right after
        // the click, with no wait.
        RenderedExtensions.Retry(() => layout.FindAll("#ModalBasic .list_account .form-check")[0].Click());
        Assert.Equal(main.AccountId, Setting.accountActive!.AccountId);

        // Row 2 is the imported account. Its first update click opens the name for editing and the
        // second saves it; the saved name is already in Setting when the click returns.
        RenderedExtensions.Retry(() => layout.FindAll("#ModalBasic .list_account .form-edit")[2].Click());
        RenderedExtensions.Retry(() => layout.Find("#EditAccountName i.btn-update").Click());
        RenderedExtensions.Retry(() => layout.Find("#EditAccountName input[placeholder='Account Name']").Change("Savings"));
        RenderedExtensions.Retry(() => layout.Find("#EditAccountName i.btn-update").Click());
        Assert.Equal("Savings", Setting.userAccount!.Single(a => a.AccountId == imported.AccountId).Name);
    }

    [Fact]
    public void ImportingTheSamePrivateKeyAgainGivesTheSameAddress()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        var key = "0x" + new string('8', 64);
        // The count goes from 1 to 2 for i = 0 and from 2 to 3 for i = 1. A repeated key is
        // therefore added as a new account rather than refused, and both entries derive the same
        // address.
        for (var i = 0; i < 2; i++)
        {
            RenderedExtensions.Retry(() => layout.Find("#ImportAccountModel textarea").Change(key));
            RenderedExtensions.Retry(() => layout.Find("#ImportAccountModel .form-check").Click());
            RenderedExtensions.Retry(() => layout.Find("#ImportAccountModel button.btn-lg").Click());
            layout.WaitForAssertion(() => Assert.Equal(2 + i, Setting.userAccount!.Count));
        }
        Assert.Equal(Setting.userAccount![1].Address, Setting.userAccount[2].Address);
    }

    [Fact]
    public void PrivateKeyAndDeleteOpenOnlyBehindTheRightPassword()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        // A second account is created so that one can be deleted while another remains.
        RenderedExtensions.Retry(() => layout.FindByText("#ModalBasic button", "Account").Click());
        layout.WaitForAssertion(() => Assert.Equal(2, Setting.userAccount!.Count));
        var second = Setting.userAccount![1];

        RenderedExtensions.Retry(() => layout.FindAll("#ModalBasic .list_account .form-edit")[1].Click());
        RenderedExtensions.Retry(() => layout.FindByText("#EditAccountName button", "Show private key").Click());
        // A wrong password leaves the key hidden and reports "Password is invalid" through
        // ShowMsg.
        Keypad(layout, "999999");
        Assert.Contains(ctx.JSInterop.Invocations, i => i.Identifier == "ShowMsg" && (string)i.Arguments[0]! == "Password is invalid");
        // The right password opens the private-key dialog. The key itself shows only after that
        // dialog's own Show Private key button.
        Keypad(layout, AppFixture.Password);
        Assert.Contains(ctx.JSInterop.Invocations, i => i.Identifier == "OpenModel" && (string)i.Arguments[0]! == "PrivateKeyInfoModel");
        RenderedExtensions.Retry(() => layout.FindByText("#PrivateKeyInfoModel button", "Show Private key").Click());
        Assert.Contains(second.PrivateKey, layout.Find("#PrivateKeyInfoModel").TextContent);

        // Delete also sits behind the password. Its confirm dialog's check is ticked before Delete
        // removes the second account.
        RenderedExtensions.Retry(() => layout.FindByText("#EditAccountName button", "Delete account").Click());
        Keypad(layout, AppFixture.Password);
        Assert.Contains(ctx.JSInterop.Invocations, i => i.Identifier == "OpenModel" && (string)i.Arguments[0]! == "DeleteAccountModel");
        RenderedExtensions.Retry(() => layout.Find("#DeleteAccountModel label.form-check-label").Click());
        RenderedExtensions.Retry(() => layout.FindByText("#DeleteAccountModel button", "Delete").Click());
        layout.WaitForAssertion(() => Assert.Single(Setting.userAccount!));

        // With one account left, Delete is refused with a message and the list keeps its account.
        RenderedExtensions.Retry(() => layout.FindAll("#ModalBasic .list_account .form-edit")[0].Click());
        RenderedExtensions.Retry(() => layout.FindByText("#DeleteAccountModel button", "Delete").Click());
        Assert.Contains(ctx.JSInterop.Invocations, i => i.Identifier == "ShowMsg" && (string)i.Arguments[0]! == "It is not possible to delete an entire account");
        Assert.Single(Setting.userAccount!);
    }

    [Fact]
    public void SwitchingNetworkReloadsBalancesAndNetworksAreAddedAndRemoved()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        // The first network row becomes active. The reloaded balances for it are empty for the new
        // wallet.
        RenderedExtensions.Retry(() => layout.FindAll("#settings2 .list_account .form-check")[0].Click());
        Assert.Equal("1", Setting.networksActive!.IdNetworks);
        layout.WaitForAssertion(() => Assert.Empty(Setting.assetsActive!));

        // Adding moves a network from the available list to the user's. Two user networks become
        // three, the six available become five, and the active network is not among the available
        // ones.
        var linea = Setting.fullNetworks!.First();
        RenderedExtensions.Retry(() => layout.FindAll("#settings2 .form-edit").Last(e => e.InnerHtml.Contains("add-circle-outline")).Click());
        Assert.Equal(3, Setting.userNetworks!.Count);
        Assert.DoesNotContain(Setting.networksActive, Setting.fullNetworks!);
        Assert.Equal(5, Setting.fullNetworks!.Count);

        // The first trash row moves a network back: three become two and five become six. The
        // network that was first in the available list before the add is among them again.
        RenderedExtensions.Retry(() => layout.FindAll("#settings2 .form-edit").First(e => e.InnerHtml.Contains("trash")).Click());
        layout.WaitForAssertion(() => Assert.Equal(2, Setting.userNetworks!.Count));
        Assert.Equal(6, Setting.fullNetworks!.Count);
        Assert.Contains(linea, Setting.fullNetworks);
    }

    [Fact]
    public void NotificationBadgeCountsTheNotificationsTheBackendHolds()
    {
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        // Sends 1 of the first asset to forty 'd' digits. Send leads to the gas step and Confirm
        // spends it, leaving that asset at 0.
        RenderedExtensions.Retry(() => layout.Find("#txtReceiver").Change("0x" + new string('d', 40)));
        RenderedExtensions.Retry(() => layout.Find("input[placeholder='Enter an amount']").Change("1"));
        RenderedExtensions.Retry(() => layout.FindByText("#sendActionSheet button", "Send").Click());
        layout.WaitForAssertion(() => Assert.Contains("txtSendTokenGas", layout.Markup));
        RenderedExtensions.Retry(() => layout.FindByText("#sendActionSheet button", "Confirm").Click());
        layout.WaitForAssertion(() => Assert.Equal(0, Setting.assetsActive!.First().Amount));

        // A freshly rendered layout loads the notifications from the backend. The badge counts the
        // two it holds, newest first.
        var fresh = ctx.Render<MainLayout>();

        fresh.WaitForAssertion(() => Assert.Equal("2", fresh.Find(".appHeader .badge").TextContent));
        Assert.Equal(new[] { "Token sent", "Wallet created" }, Setting.userNotifications!.data.Select(n => n.title));
        Assert.Contains("Token sent", fresh.Find("#NotificationModel").TextContent);
    }
}
