using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace VelteVik.Components;

/// <summary>
/// Routes over this assembly with no default layout: every page but AppLaunch names MainLayout
/// itself, and AppLaunch is a full-screen splash of its own.
/// </summary>
public class Routes : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Router>(0);
        builder.AddComponentParameter(1, nameof(Router.AppAssembly), typeof(Routes).Assembly);
        builder.AddComponentParameter(2, nameof(Router.Found), (RenderFragment<Microsoft.AspNetCore.Components.RouteData>)(routeData => found =>
        {
            found.OpenComponent<RouteView>(0);
            found.AddComponentParameter(1, nameof(RouteView.RouteData), routeData);
            found.CloseComponent();
        }));
        builder.AddComponentParameter(3, nameof(Router.NotFound), (RenderFragment)(notFound =>
            notFound.AddMarkupContent(0, "<p role=\"alert\">Sorry, there's nothing at this address.</p>")));
        builder.CloseComponent();
    }
}
