using VelteVik.Components;
using VelteVik.Model;
using VelteVik.Servies;

// The host that MauiProgram and its BlazorWebView were: the components run under ASP.NET Core's
// interactive server rendering, and the browser takes the place of the phone's web view.
var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddSingleton<IAppServices, AppServices>();
builder.Services.AddSingleton<EventService>();

// The backend's address: appsettings.json or --BaseUrl=http://127.0.0.1:PORT/ on the command line.
Setting.BaseUrl = builder.Configuration["BaseUrl"] ?? Setting.BaseUrl;

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
