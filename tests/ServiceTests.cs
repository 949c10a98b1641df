/*
 * Exercises AppServices calls against the backend and EventService's helpers directly. It covers
 * the sign-in response, whether the backend accepts the app's JWT, and price parsing under a
 * comma-decimal culture. It also covers how every screen reports an unreachable backend, with
 * Setting.BaseUrl temporarily pointed at a closed local port. Tests that change the process-wide
 * culture or BaseUrl put them back in finally blocks so later tests see the usual values.
 */
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Bunit;
using VelteVik.Components.Layout;
using VelteVik.Components.Pages;
using VelteVik.Model;
using VelteVik.Servies;
using Xunit;

namespace VelteVik.Tests;

/// <summary>AppServices' sign-in call and EventService's helpers.</summary>
[Collection("App")]
public class ServiceTests(AppFixture fixture)
{
    [Fact]
    public async Task AuthenticateUserAnswersTheMemberOnlyForItsPassword()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var services = new AppServices();
        var address = Setting.UserBasicDetail!.Address;

        // The right password answers a JSON Member whose MemberId is the wallet's UserID, and a
        // wrong one answers an empty string.
        var member = Newtonsoft.Json.JsonConvert.DeserializeObject<Member>(await services.AuthenticateUser(new LoginModel { UserName = address, Password = AppFixture.Password }));

        Assert.Equal(Setting.UserBasicDetail.UserID, member!.MemberId);
        Assert.Equal("", await services.AuthenticateUser(new LoginModel { UserName = address, Password = "000000" }));
    }

    [Fact]
    public async Task BackendAcceptsTheAppsJwtAndRefusesOneSignedWithAnotherSecret()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        // Reads P2p's private static secretKey field by reflection, so the test signs with the
        // same key the app uses.
        var secret = (string)typeof(P2p).GetField("secretKey", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        var address = Setting.UserBasicDetail!.Address;
        // Builds a transfer of 1 unit of the second active asset to an address of forty 'f's. It
        // changes only the key that signs the token, so the two calls differ in nothing else.
        SendAsset Send(string key) => new()
        {
            Contract = Setting.assetsActive![1].ContractAddress, From = address, To = "0x" + new string('f', 40), Amount = "1",
            MemberId = Setting.UserBasicDetail.UserID, Token = EventService.GenerateJwtToken(address, 2, "veltevikApp", key)
        };

        var refused = await new AppServices().SendAsset(Send("ANOTHER_SECRET_KEY_OF_32_BYTES_00"));
        var sent = await new AppServices().SendAsset(Send(secret));

        Assert.False(refused.IsSuccess);
        Assert.Equal("Token is invalid", refused.ErrorMessage);
        Assert.True(sent.IsSuccess);
        Assert.StartsWith("0x", sent.Hash);
    }

    [Fact]
    public async Task TokenPriceIsReadWithADotWhateverTheCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // de-DE writes decimals with a comma, so a culture-dependent parse of the price would not
        // give 0.05.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(0.05f, (await new AppServices().GetTokenPrice("ARC")).TokenPrice);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ScreensReportAnUnreachableBackendOrARouteThatIsNoNumberAndUnlock()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var mining = ctx.Render<Mining>();
        mining.WaitForAssertion(() => Assert.Contains("Coffee voucher", mining.Markup));
        // Earning first gives enough points that selecting the first gift opens its Redeem link,
        // and all of this happens before the backend is made unreachable.
        RenderedExtensions.Retry(() => mining.FindByText("button", "Earn ARC Point").Click());
        RenderedExtensions.Retry(() => mining.FindAll("button.btn-outline-warning")[0].Click());
        // Counted on the renderer's dispatcher, where the components record their calls.
        int Failed(string message) => ctx.Renderer.Dispatcher.InvokeAsync(() => ctx.JSInterop.Invocations.Count(i => i.Identifier == "ShowMsg" && (string)i.Arguments[0]! == message)).Result;
        var shop = Setting.BaseUrl;
        // Port 0 lets the OS pick a free port. Stopping the listener straight away leaves a local
        // address where connections are refused.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        Setting.BaseUrl = "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port + "/";
        closed.Stop();
        try
        {
            RenderedExtensions.Retry(() => mining.FindByText("a.btn-warning", "Redeem").Click());
            // Redeeming against the closed port reports exactly one request failure within ten
            // seconds.
            Assert.True(SpinWait.SpinUntil(() => Failed("Request failed. Please try again.") == 1, TimeSpan.FromSeconds(10)));

            // Each screen is expected to add one more download-failure message on its own. The
            // detail and product routes get "abc", which is not a number.
            var loads = new Action[]
            {
                () => ctx.Render<MainLayout>(), () => ctx.Render<Home>(), () => ctx.Render<Gift>(), () => ctx.Render<BuyHistory>(),
                () => ctx.Render<MyGift>(), () => ctx.Render<SendHistory>(), () => ctx.Render<P2pHistory>(), () => ctx.Render<MyRef>(),
                () => ctx.Render<Mining>(), () => ctx.Render<P2p>(),
                () => ctx.Render<ProductList>(p => p.Add(c => c.CategoryId, "abc")),
                () => ctx.Render<SendDetail>(p => p.Add(c => c.sendProductId, "abc")),
                () => ctx.Render<P2pDetail>(p => p.Add(c => c.p2pComId, "abc")),
            };
            foreach (var load in loads)
            {
                var before = Failed("Downloading data failed. Please try again");
                load();
                Assert.True(SpinWait.SpinUntil(() => Failed("Downloading data failed. Please try again") > before, TimeSpan.FromSeconds(10)));
            }
            // Once pending work has settled, the last lock call must be UnLockUI, so no failed
            // load leaves the UI locked.
            AppFixture.Settle();
            Assert.Equal("UnLockUI", ctx.JSInterop.Invocations.Last(i => i.Identifier is "LockUI" or "UnLockUI").Identifier);
        }
        finally
        {
            Setting.BaseUrl = shop;
        }
    }

    [Fact]
    public void HelpersCheckAddressesHashAndEncryptRoundTrip()
    {
        var events = new EventService();

        // An address needs 0x and forty hex digits, upper case included. Thirty-nine digits, a
        // non-hex 'g' or null are rejected.
        Assert.True(events.IsValidEthereumAddress("0x" + new string('A', 40)));
        Assert.False(events.IsValidEthereumAddress("0x" + new string('a', 39)));
        Assert.False(events.IsValidEthereumAddress("0x" + new string('g', 40)));
        Assert.False(events.IsValidEthereumAddress(null!));
        // Md5Encode must give this fixed lowercase hex digest for this input.
        Assert.Equal("e10adc3949ba59abbe56e057f20f883e", events.Md5Encode("123456"));
        // Encryption changes the text, and decrypting with the same key gives it back.
        var secret = EventService.EncryptText("seed words here", "key");
        Assert.NotEqual("seed words here", secret);
        Assert.Equal("seed words here", EventService.DecryptText(secret, "key"));
    }
}
