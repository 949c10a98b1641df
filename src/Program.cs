using Microsoft.Extensions.FileProviders;
using VelteVik.Components;
using VelteVik.Model;
using VelteVik.Servies;

// The host that MauiProgram and its BlazorWebView were: the components run under ASP.NET Core's
// interactive server rendering, and the browser takes the place of the phone's web view.
var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddSingleton<IAppServices, AppServices>();
// One EventService per circuit, as the MAUI app had one per web view: its events reach only the
// components of the same browser tab (a singleton would call into other circuits' components).
builder.Services.AddScoped<EventService>();

// The backend's address: appsettings.json or --BaseUrl=http://127.0.0.1:PORT/ on the command line.
Setting.BaseUrl = builder.Configuration["BaseUrl"] ?? Setting.BaseUrl;

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
// The host page's front-end packages, installed by npm ci at the repository's root.
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.GetFullPath(Path.Combine(builder.Environment.ContentRootPath, "..", "node_modules"))),
    RequestPath = "/lib"
});
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
