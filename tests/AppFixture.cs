using System.Reflection;
using AngleSharp.Dom;
using Bunit;
using Bunit.Rendering;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using VelteVik.Components.Layout;
using VelteVik.Components.Pages;
using VelteVik.Model;
using VelteVik.Servies;
using Xunit;

namespace VelteVik.Tests;

/// <summary>
/// The app's static state (Setting, SecureStorage, the components' static fields) is shared, so every
/// test runs in this one collection, in sequence, and takes a fresh context from the fixture.
/// </summary>
[CollectionDefinition("App", DisableParallelization = true)]
public class AppCollection : ICollectionFixture<AppFixture>
{
}

public class AppFixture : IDisposable
{
    public const string Password = "123456";
    readonly string storageDir = Path.Combine(Path.GetTempPath(), "veltevik-tests-" + Guid.NewGuid().ToString("N"));
    readonly WebApplication shop;
    static BunitContext? current;
    int callsInFlight;

    public AppFixture()
    {
        BunitContext.DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        Directory.CreateDirectory(storageDir);
        Environment.SetEnvironmentVariable("VELTEVIK_STORAGE", Path.Combine(storageDir, "storage.json"));
        // The backend replacement, in-process on a free loopback port.
        shop = ShopApi.ShopServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
        shop.Use(async (context, next) =>
        {
            Interlocked.Increment(ref callsInFlight);
            try { await next(); } finally { Interlocked.Decrement(ref callsInFlight); }
        });
        shop.StartAsync().GetAwaiter().GetResult();
        Setting.BaseUrl = shop.Urls.First() + "/";
    }

    /// <summary>
    /// Empties the stored state, Setting and the components' static fields, and answers a bunit
    /// context joined as Program joins the app: the real AppServices and EventService, JS interop in
    /// loose mode.
    /// </summary>
    public BunitContext NewContext()
    {
        // The previous test's async void handlers may still await a call: let their answers land
        // before the state is emptied, so that they do not write into this test's Setting.
        SpinWait.SpinUntil(() => Volatile.Read(ref callsInFlight) == 0, TimeSpan.FromSeconds(10));
        Thread.Sleep(50);
        Settle();
        File.Delete(Path.Combine(storageDir, "storage.json"));
        foreach (var property in typeof(Setting).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.Name != nameof(Setting.BaseUrl)))
        {
            property.SetValue(null, null);
        }
        foreach (var name in new[] { "Sponsor", "ImportSponsor", "SendTokenTo", "SendTokenAmount" })
        {
            SetStatic(typeof(MainLayout), name, "");
        }
        foreach (var name in new[] { "AssetSend", "AssetSwapSell", "AssetSwapBuy" })
        {
            SetStatic(typeof(MainLayout), name, null);
        }
        SetStatic(typeof(MyGift), "Receiver", "");
        SetStatic(typeof(P2p), "IsBuyAction", true);
        SetStatic(typeof(P2p), "P2pAssets", null);
        SetStatic(typeof(P2p), "P2pPaymentMethod", "1");

        var ctx = current = new BunitContext();
        ctx.JSInterop.Mode = JSRuntimeMode.Loose;
        ctx.Services.AddSingleton<IAppServices, AppServices>();
        ctx.Services.AddScoped<EventService>();
        return ctx;
    }

    static void SetStatic(Type type, string name, object? value) =>
        type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, value);

    /// <summary>
    /// Launches the app and creates a wallet through the layout's Create Wallet dialog, as a user
    /// does; answers the layout once the new account's balances are loaded.
    /// </summary>
    public IRenderedComponent<MainLayout> CreateWallet(BunitContext ctx, string sponsor = "")
    {
        var launch = ctx.Render<AppLaunch>();
        launch.WaitForAssertion(() => Assert.NotNull(Setting.fullNetworks));
        var layout = ctx.Render<MainLayout>();
        RenderedExtensions.Retry(() => layout.Find("#password1").Input(Password));
        RenderedExtensions.Retry(() => layout.Find("#password2").Input(Password));
        RenderedExtensions.Retry(() => layout.Find("#createSponsor").Input(sponsor));
        RenderedExtensions.Retry(() => layout.Find("#termsModal button.w100-bt1").Click());
        RenderedExtensions.Retry(() => layout.Find("#CreateWalletModel button.btn-lg").Click());
        layout.WaitForAssertion(() => Assert.Equal(3, Setting.assetsActive?.Count));
        return layout;
    }

    /// <summary>
    /// Adds the category's first product to the cart count times from its product list, then pays
    /// for the cart in the layout's cart dialogs; answers the buy's id from the detail route.
    /// </summary>
    public int BuyFromCart(BunitContext ctx, IRenderedComponent<MainLayout> layout, string categoryId, int count)
    {
        var list = ctx.Render<ProductList>(p => p.Add(c => c.CategoryId, categoryId));
        list.WaitForAssertion(() => Assert.NotEmpty(list.FindAll("button.btn-warning")));
        for (var i = 1; i <= count; i++)
        {
            AddToCart(list, 0, i);
        }
        layout.Render();
        RenderedExtensions.Retry(() => layout.FindByText("#CartDetail button", "Payment").Click());
        layout.WaitForAssertion(() => Assert.False(layout.FindByText("#CartConfirm button", "Buy Now").HasAttribute("disabled")));
        RenderedExtensions.Retry(() => layout.FindByText("#CartConfirm button", "Buy Now").Click());
        var nav = ctx.Services.GetRequiredService<Microsoft.AspNetCore.Components.NavigationManager>();
        layout.WaitForAssertion(() => Assert.Contains("/buydetail/", nav.Uri));
        return int.Parse(nav.Uri.Split('/').Last());
    }

    /// <summary>Waits for the work queued on the current context's renderer.</summary>
    public static void Settle() => current?.Renderer.Dispatcher.InvokeAsync(() => { }).GetAwaiter().GetResult();

    /// <summary>Clicks a product's Add to Cart and waits until the cart holds units in all.</summary>
    public static void AddToCart(IRenderedComponent<ProductList> list, int product, int units)
    {
        RenderedExtensions.Retry(() => list.FindAll("button.btn-warning")[product].Click());
        list.WaitForAssertion(() => Assert.Equal(units, Setting.userCart?.products.Sum(p => p.amount)));
    }

    public void Dispose()
    {
        shop.StopAsync().GetAwaiter().GetResult();
        Directory.Delete(storageDir, true);
    }
}

public static class RenderedExtensions
{
    /// <summary>The first element matching the selector whose trimmed text is the given text.</summary>
    public static IElement FindByText<T>(this IRenderedComponent<T> cut, string selector, string text) where T : Microsoft.AspNetCore.Components.IComponent =>
        cut.FindAll(selector).First(e => e.TextContent.Trim() == text);

    /// <summary>
    /// Runs a find-and-trigger step again when an answer that arrived in between re-rendered the
    /// element away (the app's async void handlers re-render whenever their call returns), and
    /// waits until the renderer has handled the event, which it queues while it is busy.
    /// </summary>
    public static void Retry(Action step)
    {
        for (var attempt = 0; ; attempt++)
        {
            try
            {
                step();
                AppFixture.Settle();
                return;
            }
            catch (UnknownEventHandlerIdException) when (attempt < 20)
            {
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>Retry for a step whose handler is awaited.</summary>
    public static async Task RetryAsync(Func<Task> step)
    {
        for (var attempt = 0; ; attempt++)
        {
            try
            {
                await step();
                return;
            }
            catch (UnknownEventHandlerIdException) when (attempt < 20)
            {
                await Task.Delay(50);
            }
        }
    }
}
