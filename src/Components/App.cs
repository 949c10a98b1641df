using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace VelteVik.Components;

/// <summary>
/// The host page, in place of the MAUI app's wwwroot/index.html: the Routes component runs in
/// interactive server render mode without prerendering, since AppLaunch navigates from
/// OnInitializedAsync. Bootstrap, ionicons, Toastify, qrcodejs and jsQR come from npm
/// (node_modules, served under /lib).
/// </summary>
public class App : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<!DOCTYPE html>\r\n");
        builder.OpenElement(1, "html");
        builder.AddAttribute(2, "lang", "en");
        builder.AddMarkupContent(3, "<head><meta charset=\"utf-8\" /><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=no, viewport-fit=cover\" /><title>VelteVik</title><base href=\"/\" />" +
            "<link rel=\"stylesheet\" href=\"lib/bootstrap/dist/css/bootstrap.min.css\" /><link rel=\"stylesheet\" href=\"lib/toastify-js/src/toastify.css\" /><link rel=\"stylesheet\" href=\"css/app.css\" /></head>");
        builder.OpenElement(4, "body");
        builder.OpenComponent<Routes>(5);
        builder.AddComponentRenderMode(new InteractiveServerRenderMode(prerender: false));
        builder.CloseComponent();
        builder.AddMarkupContent(6, "<script src=\"lib/bootstrap/dist/js/bootstrap.bundle.min.js\"></script><script type=\"module\" src=\"lib/ionicons/dist/ionicons/ionicons.esm.js\"></script>" +
            "<script src=\"lib/toastify-js/src/toastify.js\"></script><script src=\"lib/davidshimjs-qrcodejs/qrcode.min.js\"></script>" +
            "<script src=\"lib/jsqr/dist/jsQR.js\"></script><script src=\"_framework/blazor.web.js\"></script><script src=\"js/app.js\"></script>");
        builder.CloseElement();
        builder.CloseElement();
    }
}
