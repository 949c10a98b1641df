/*
 * Runs the gift flow between two wallets. A receiver wallet is made in its own context and its
 * address and account id are kept, since the next NewContext empties Setting. A second wallet then
 * buys gifts from the cart and works them in MyGift. The first test marks a gift used, refuses an
 * unknown receiver, sends to the real one and asks the backend what the receiver holds. The second
 * follows one send into the send history and its detail.
 */
using Bunit;
using Microsoft.AspNetCore.Components.Web;
using VelteVik.Components.Pages;
using VelteVik.Model;
using VelteVik.Servies;
using Xunit;

namespace VelteVik.Tests;

/// <summary>My gifts (unused and used, mark used, send to a receiver) and the send history.</summary>
[Collection("App")]
public class GiftTests(AppFixture fixture)
{
    [Fact]
    public async Task MyGiftsMarkUsedAndSendToAReceiverWhoThenHoldsThem()
    {
        string receiver;
        int receiverAccount;
        using (var other = fixture.NewContext())
        {
            fixture.CreateWallet(other);
            receiver = Setting.accountActive!.Address;
            receiverAccount = Setting.accountActive.AccountId;
        }
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        fixture.BuyFromCart(ctx, layout, "1", 2);

        var gifts = ctx.Render<MyGift>();
        gifts.WaitForAssertion(() => Assert.Equal(2, gifts.FindAll("#giftUnused .card-body").Count));
        await RenderedExtensions.RetryAsync(() => gifts.FindAll("#giftUnused .card-body")[0].ClickAsync(new()));
        // Opening a gift passes its code to generateQrCode. The code is therefore read from the
        // last recorded call and checked against the info dialog.
        var code = (string)ctx.JSInterop.Invocations.Last(i => i.Identifier == "generateQrCode").Arguments[0]!;
        Assert.Contains(code, gifts.Find("#GiftInfo").TextContent);
        // Marking used keeps the gift among the unused cards of a newly rendered list, and its
        // button then reads "Unmarked used".
        await RenderedExtensions.RetryAsync(() => gifts.FindByText("#GiftInfo button", "marked used").ClickAsync(new()));
        var reloaded = ctx.Render<MyGift>();
        reloaded.WaitForAssertion(() => Assert.Equal(2, reloaded.FindAll("#giftUnused .card-body").Count));
        await RenderedExtensions.RetryAsync(() => reloaded.FindAll("#giftUnused .card-body")[0].ClickAsync(new()));
        Assert.Contains(reloaded.FindAll("#GiftInfo button"), b => b.TextContent.Trim() == "Unmarked used");

        await RenderedExtensions.RetryAsync(() => reloaded.FindByText("#GiftInfo button", "Choose").ClickAsync(new()));
        // Forty 'e' digits belong to no wallet, so the send is refused with a ShowMsg message.
        await reloaded.Find("#receiverSend").InputAsync(new() { Value = "0x" + new string('e', 40) });
        await RenderedExtensions.RetryAsync(() => reloaded.Find("#SendGiftModel button.bt1").ClickAsync(new()));
        reloaded.WaitForAssertion(() => Assert.Contains(ctx.JSInterop.Invocations, i => i.Identifier == "ShowMsg" && (string)i.Arguments[0]! == "The recipient does not exist"));

        // UpdateScanQRReceiver sets the receiver as a scan would. The field shows it after a
        // re-render, and the address is typed again before sending.
        MyGift.UpdateScanQRReceiver(receiver);
        reloaded.Render();
        Assert.Equal(receiver, reloaded.Find("#receiverSend").GetAttribute("value"));
        await RenderedExtensions.RetryAsync(() => reloaded.Find("#receiverSend").InputAsync(new() { Value = receiver }));
        await reloaded.Find("#SendGiftModel button.bt1").ClickAsync(new());
        reloaded.WaitForAssertion(() => Assert.Single(reloaded.FindAll("#giftUnused .card-body")));

        // Queries the backend with Status 1 and page 1 of 10 for the receiver's products. Exactly
        // one is held, carrying the sent gift's code, and the sender then shows it once among the
        // used cards.
        var held = await new AppServices().GetMyProduct(new MyProduct { UserAccountId = receiverAccount, Status = 1, PageIndex = 1, PageSize = 10 });
        Assert.Equal(code, Assert.Single(held.data.data).Code);
        var used = ctx.Render<MyGift>();
        used.WaitForAssertion(() => Assert.Single(used.FindAll("#giftUsed .card-body")));
    }

    [Fact]
    public async Task SendHistoryListsTheSendAndItsDetail()
    {
        string receiver;
        using (var other = fixture.NewContext())
        {
            fixture.CreateWallet(other);
            receiver = Setting.accountActive!.Address;
        }
        using var ctx = fixture.NewContext();
        var layout = fixture.CreateWallet(ctx);
        fixture.BuyFromCart(ctx, layout, "3", 1);
        var gifts = ctx.Render<MyGift>();
        gifts.WaitForAssertion(() => Assert.Single(gifts.FindAll("#giftUnused .card-body")));
        await RenderedExtensions.RetryAsync(() => gifts.Find("#giftUnused .card-body").ClickAsync(new()));
        await gifts.FindByText("#GiftInfo button", "Choose").ClickAsync(new());
        await RenderedExtensions.RetryAsync(() => gifts.Find("#receiverSend").InputAsync(new() { Value = receiver }));
        await gifts.Find("#SendGiftModel button.bt1").ClickAsync(new());
        gifts.WaitForAssertion(() => Assert.Empty(gifts.FindAll("#giftUnused .card-body")));

        var history = ctx.Render<SendHistory>();
        // The history row shows the receiver's address and a price holding 1. The row's link ends
        // in the send id that the detail page takes.
        history.WaitForAssertion(() => Assert.Equal(receiver, history.Find("a.item p").TextContent));
        Assert.Contains("1", history.Find(".price").TextContent);
        var id = history.Find("a.item").GetAttribute("href")!.Split('/').Last();

        var detail = ctx.Render<SendDetail>(p => p.Add(c => c.sendProductId, id));
        detail.WaitForAssertion(() => Assert.Contains(receiver, detail.Markup));
        Assert.Equal("Google Play $5", detail.Find(".transactions strong").TextContent);
    }
}
