using System.Reflection;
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

        var member = Newtonsoft.Json.JsonConvert.DeserializeObject<Member>(await services.AuthenticateUser(new LoginModel { UserName = address, Password = AppFixture.Password }));

        Assert.Equal(Setting.UserBasicDetail.UserID, member!.MemberId);
        Assert.Equal("", await services.AuthenticateUser(new LoginModel { UserName = address, Password = "000000" }));
    }

    [Fact]
    public async Task BackendAcceptsTheAppsJwtAndRefusesOneSignedWithAnotherSecret()
    {
        using var ctx = fixture.NewContext();
        fixture.CreateWallet(ctx);
        var secret = (string)typeof(P2p).GetField("secretKey", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        var address = Setting.UserBasicDetail!.Address;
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
    public void HelpersCheckAddressesHashAndEncryptRoundTrip()
    {
        var events = new EventService();

        Assert.True(events.IsValidEthereumAddress("0x" + new string('A', 40)));
        Assert.False(events.IsValidEthereumAddress("0x" + new string('a', 39)));
        Assert.False(events.IsValidEthereumAddress("0x" + new string('g', 40)));
        Assert.False(events.IsValidEthereumAddress(null!));
        Assert.Equal("e10adc3949ba59abbe56e057f20f883e", events.Md5Encode("123456"));
        var secret = EventService.EncryptText("seed words here", "key");
        Assert.NotEqual("seed words here", secret);
        Assert.Equal("seed words here", EventService.DecryptText(secret, "key"));
    }
}
