/*
 * Checks the daily ARC point screen and the referral screen through bUnit. The points tests read
 * and write the "miningUser" entry in secure storage directly, both to preload a streak and to
 * check the result. The referral test builds a sponsor and a referred member in separate contexts
 * before it renders the sponsor's view.
 */
using Bunit;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using VelteVik.Components.Pages;
using VelteVik.Model;
using Xunit;

namespace VelteVik.Tests;

/// <summary>Daily points with gift redemption, and referrals.</summary>
[Collection("App")]
public class PointsTests(AppFixture fixture)
{
    [Fact]
    public async Task PointsAreEarnedOnceADayAndRedeemedOnlyWhenEnough()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var mining = ctx.Render<Mining>();
        mining.WaitForAssertion(() => Assert.Contains("Coffee voucher", mining.Markup));

        // One earn stores 2 points. A second render of the page shows the earn button disabled for
        // the day.
        RenderedExtensions.Retry(() => mining.FindByText("button", "Earn ARC Point").Click());
        Assert.Contains("\"UserPoint\":2.0", await SecureStorage.GetAsync("miningUser"));
        var again = ctx.Render<Mining>();
        again.WaitForAssertion(() => Assert.Contains("Coffee voucher", again.Markup));
        Assert.True(again.FindByText("button", "Come back tomorow").HasAttribute("disabled"));

        // The second gift costs more than the 2 points held, so it is refused. The first gift
        // takes exactly 2, which leaves 0.0 stored.
        RenderedExtensions.Retry(() => again.FindAll("button.btn-outline-warning")[1].Click());
        Assert.Contains("Not enough ARC points", again.Markup);
        RenderedExtensions.Retry(() => again.FindAll("button.btn-outline-warning")[0].Click());
        RenderedExtensions.Retry(() => again.FindByText("a.btn-warning", "Redeem").Click());
        // The storage read is blocking here because WaitForAssertion takes a synchronous check.
        again.WaitForAssertion(() => Assert.Contains("\"UserPoint\":0.0", SecureStorage.GetAsync("miningUser").Result));
    }

    [Fact]
    public async Task AStreakPastSevenDaysEarnsTheSeventhDaysPoints()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        // Seven stored days with the last earn 25 hours ago makes today eligible and the next day
        // the eighth of the streak.
        var week = new MiningUserStore { data = Enumerable.Repeat(1, 7).ToList(), LastMining = DateTime.Now.AddHours(-25) };
        await SecureStorage.SetAsync("miningUser", JsonConvert.SerializeObject(week));
        var mining = ctx.Render<Mining>();
        mining.WaitForAssertion(() => Assert.Contains("Coffee voucher", mining.Markup));

        RenderedExtensions.Retry(() => mining.FindByText("button", "Earn ARC Point").Click());

        var stored = JsonConvert.DeserializeObject<MiningUserStore>((await SecureStorage.GetAsync("miningUser"))!)!;
        // The day list stays at seven entries, and UserPoint ends at 14.
        Assert.Equal(7, stored.data.Count);
        Assert.Equal(14, stored.UserPoint);
    }

    [Fact]
    public void ReferralCodeIsShownAsQrAndListsTheMembersItSponsored()
    {
        UserBasicDetail sponsor;
        using (var first = fixture.NewContext())
        {
            fixture.CreateWallet(first);
            sponsor = Setting.UserBasicDetail!;
        }
        // The referral code is the last six characters of the sponsor's address, and the second
        // wallet is created with it.
        var code = sponsor.Address.Substring(sponsor.Address.Length - 6);
        string referred;
        using (var second = fixture.NewContext())
        {
            fixture.CreateWallet(second, code);
            referred = Setting.UserBasicDetail!.Address;
        }
        using var ctx = fixture.NewContext();
        // The third context makes the sponsor the signed-in user again, because the second
        // CreateWallet replaced it.
        Setting.UserBasicDetail = sponsor;

        var myRef = ctx.Render<MyRef>();

        myRef.WaitForAssertion(() => Assert.Contains(referred.Substring(referred.Length - 6), myRef.Markup));
        // The QR code is drawn from the code itself, and the sponsored member shows up by the last
        // six characters of its address.
        Assert.Contains(ctx.JSInterop.Invocations, i => i.Identifier == "generateQrCode" && (string)i.Arguments[0]! == code);
        Assert.Contains(code, myRef.Markup);
    }
}
