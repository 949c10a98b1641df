using Bunit;
using Microsoft.Extensions.DependencyInjection;
using VelteVik.Model;
using VelteVik.Servies;
using Xunit;

namespace VelteVik.Tests;

/// <summary>
/// The app's static state (Setting, SecureStorage) is shared, so every test runs in this one
/// collection, in sequence, and takes a fresh context from the fixture.
/// </summary>
[CollectionDefinition("App", DisableParallelization = true)]
public class AppCollection : ICollectionFixture<AppFixture>
{
}

public class AppFixture : IDisposable
{
    readonly string storageDir = Path.Combine(Path.GetTempPath(), "veltevik-tests-" + Guid.NewGuid().ToString("N"));

    public AppFixture()
    {
        Directory.CreateDirectory(storageDir);
        Environment.SetEnvironmentVariable("VELTEVIK_STORAGE", Path.Combine(storageDir, "storage.json"));
    }

    /// <summary>
    /// Empties the stored state and Setting, and answers a bunit context joined as Program joins
    /// the app: the real AppServices and EventService, JS interop in loose mode.
    /// </summary>
    public BunitContext NewContext()
    {
        File.Delete(Path.Combine(storageDir, "storage.json"));
        Setting.UserBasicDetail = null;
        Setting.userNotifications = null;
        Setting.userCart = null;
        Setting.userNetworks = null;
        Setting.fullNetworks = null;
        Setting.networksActive = null;
        Setting.assetsActive = null;
        Setting.userAccount = null;
        Setting.accountActive = null;

        var ctx = new BunitContext();
        ctx.JSInterop.Mode = JSRuntimeMode.Loose;
        ctx.Services.AddSingleton<IAppServices, AppServices>();
        ctx.Services.AddSingleton<EventService>();
        return ctx;
    }

    public void Dispose()
    {
        Directory.Delete(storageDir, true);
    }
}
