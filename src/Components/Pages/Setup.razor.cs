/*
 * Renders a static settings list whose three items open Bootstrap modals by element id through
 * data-bs-toggle and data-bs-target. No C# handler runs, so modals with those ids must already be
 * in the page, and Bootstrap's bundle script does the opening.
 */
using VelteVik.Components.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace VelteVik.Components.Pages
{
    /// <summary>
    /// The settings the layout already offers, each opening its existing dialog.
    /// </summary>
    [Layout(typeof(MainLayout))]
    [Route("/setup")]
    public class Setup : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Each data-bs-target must match a modal id exactly; if a modal is renamed, its item
            // does nothing.
            builder.AddMarkupContent(0, "<div class=\"mt-top\"><div class=\"extraHeader\"><div class=\"section-title\">Settings</div></div>" +
                "<div class=\"mt-top-2\"><ul class=\"listview image-listview\">" +
                "<li><a class=\"item\" data-bs-toggle=\"modal\" data-bs-target=\"#ModalBasic\"><ion-icon name=\"wallet-outline\"></ion-icon><div class=\"in\">Account and networks</div></a></li>" +
                "<li><a class=\"item\" data-bs-toggle=\"modal\" data-bs-target=\"#AddtokenForm\"><ion-icon name=\"add-circle-outline\"></ion-icon><div class=\"in\">Add token</div></a></li>" +
                "<li><a class=\"item\" data-bs-toggle=\"modal\" data-bs-target=\"#ImportAccountModel\"><ion-icon name=\"download-outline\"></ion-icon><div class=\"in\">Import account</div></a></li>" +
                "</ul></div></div>");
        }
    }
}
