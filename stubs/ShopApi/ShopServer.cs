/*
 * Builds the web app that serves the shop: JSON property names are left as the records and rows
 * declare them, the data file comes from DataFile or shopdata.json beside the binary, and each
 * /Api route calls one Shop method. Found turns null into 404, and Number answers an integer as
 * plain text.
 */
using System.Globalization;
using System.Text.Json;

namespace ShopApi;

/// <summary>The routes of src/Model/APIs.cs, each with the body that src/Servies/AppServices.cs sends and reads.</summary>
public static class ShopServer
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
        var dataFile = builder.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "shopdata.json");
        // The secret that the app signs its tokens with (src/Components/Pages/P2p.cs).
        var shop = new Shop(ShopData.Load(dataFile), builder.Configuration["JwtSecret"] ?? "REPLACE_WITH_JWT_SECRET_KEY_0000");
        var app = builder.Build();

        var api = app.MapGroup("/Api");
        api.MapPost("/Members/AuthenticateUser", (LoginRequest r) => shop.Authenticate(r) is { } m ? Results.Ok(m) : Results.Unauthorized());
        api.MapPost("/Members/CreateUserWallet", (WalletRequest r) => shop.CreateWallet(r, null));
        api.MapPost("/Members/ImportUserWallet", (WalletRequest r) => shop.CreateWallet(r, r.SecretPhrase));
        api.MapPost("/Members/GetMyRef", (MemberRequest r) => shop.MyRef(r.MemberId));
        api.MapPost("/UserAccounts/CreateUserAccounts", (AccountRequest r) => Found(shop.AddAccount(r.MemberId, null)));
        api.MapPost("/UserAccounts/ImportUserAccounts", (AccountRequest r) => Found(shop.AddAccount(r.MemberId, r.PrivateKey)));

        api.MapGet("/Categories/GetTopCategories/{country}", (string country) => shop.TopCategories(country));
        api.MapPost("/Categories/GetCategories", (CategoryRequest r) => shop.Categories(r));
        api.MapGet("/Categories/GetProductByCategories/{id:int}", (int id) => Found(shop.ProductsOf(id)));

        api.MapPost("/Blockchains/GetAmountCurrency", (CurrencyRequest r) => shop.Amounts(r));
        api.MapPost("/Blockchains/GetTokenByContract", (TokenRequest r) => shop.TokenInfo(r));
        api.MapGet("/Blockchains/GetTokenPrice/{symbol}", (string symbol) =>
            shop.Price(symbol) is { } price ? Results.Text(price.ToString(CultureInfo.InvariantCulture)) : Results.NotFound());
        api.MapPost("/Blockchains/SendAsset", (SendRequest r) => shop.Send(r));
        api.MapPost("/Blockchains/GetAmountOutBSCToken", (QuoteRequest r) => shop.Quote(r));
        api.MapPost("/Blockchains/SwapAsset", (SwapRequest r) => shop.Swap(r));
        api.MapPost("/Blockchains/GetP2PPrice", (P2pPriceRequest r) => Found(shop.P2pPrice(r)));
        api.MapPost("/Blockchains/PostP2P", (P2pRequest r) => Number(shop.PostP2p(r)));
        api.MapPost("/Blockchains/GetP2pCom", (P2pIdRequest r) => Found(shop.P2pOrder(r.P2pComId)));
        api.MapPost("/Blockchains/GetMyP2pCom", (PageRequest r) => shop.MyP2p(r));

        api.MapPost("/UserNotifications/GetUserNotification", (PageRequest r) => shop.Notifications(r));

        api.MapPost("/Categories/GetMyProduct", (PageRequest r) => shop.MyGifts(r));
        api.MapPost("/Categories/UpdateMarkedUsed", (MarkRequest r) => shop.Mark(r) ? Results.Ok() : Results.NotFound());
        api.MapPost("/Categories/SendProduct", (SendGiftRequest r) => Number(shop.SendGifts(r)));
        api.MapPost("/Categories/BuyProduct", (BuyRequest r) => Number(shop.Buy(r)));
        api.MapPost("/Categories/GetSendHistory", (PageRequest r) => shop.SendHistory(r));
        api.MapGet("/Categories/GetSendDetail/{id:int}", (int id) => Found(shop.SendDetail(id)));
        api.MapPost("/Categories/GetBuyHistory", (PageRequest r) => shop.BuyHistory(r));
        api.MapGet("/Categories/GetBuyDetail/{id:int}", (int id) => Found(shop.BuyDetail(id)));
        api.MapGet("/Categories/GetCopanyGift", () => shop.Data.GiftCompanies);
        api.MapPost("/Categories/RequestGift", (GiftRequest r) => Number(shop.RequestGift(r)));
        return app;
    }

    static IResult Found(object? value) => value is null ? Results.NotFound() : Results.Ok(value);

    /// <summary>The app parses these answers as a bare integer.</summary>
    static IResult Number(int value) => Results.Text(value.ToString(CultureInfo.InvariantCulture));
}
