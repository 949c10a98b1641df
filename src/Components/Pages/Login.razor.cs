/*
 * Unlocks the wallet. The password typed into the 6-digit numeric field is hashed with
 * EventService.Md5Encode and compared with the hash stored in Setting.UserBasicDetail, and a match
 * navigates to /home. Empty or wrong input only sets the red validation text under the field.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using VelteVik.Model;
using VelteVik.Servies;

namespace VelteVik.Components.Pages;

/// <summary>
/// Unlocks the stored wallet with its 6-digit password, checked as MainLayout.passwordAction checks
/// it. Full screen, with no layout, like AppLaunch: MainLayout is created fresh on /home.
/// </summary>
[Route("/login")]
public class Login : ComponentBase
{
    [Inject]
    EventService EventService { get; set; } = default!;

    [Inject]
    NavigationManager NavManager { get; set; } = default!;

    private string Password = "";
    /// <summary>
    /// Empty until Unlock fails; it is shown in the label under the field and is not cleared on a
    /// later success, which navigates away instead.
    /// </summary>
    private string passwordValidate = "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<style>\r\n    .loginForm {\r\n        height: 100vh;\r\n        display: flex;\r\n        justify-content: center;\r\n        align-items: center;\r\n        background: #FFFFFF !important;\r\n    }\r\n    .loginLogo {\r\n        max-width: 100%;\r\n        width: 250px;\r\n    }\r\n</style>\r\n");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "loginForm");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "section mt-2 text-center");
        builder.AddMarkupContent(5, "<img src=\"images/veltevik-final-02.png\" class=\"loginLogo\"><h2 class=\"mt-2\">Unlock wallet</h2>");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "form-group basic");
        builder.OpenElement(8, "input");
        builder.AddAttribute(9, "type", "password");
        builder.AddAttribute(10, "id", "loginPassword");
        builder.AddAttribute(11, "class", "form-control");
        builder.AddAttribute(12, "inputmode", "numeric");
        // maxlength and numeric inputmode apply in the browser; Unlock compares whatever text
        // arrives.
        builder.AddAttribute(13, "maxlength", "6");
        builder.AddAttribute(14, "placeholder", "Password (6 digits)");
        builder.AddAttribute(15, "value", BindConverter.FormatValue(Password));
        // Password is updated on the change event, which fires when the field loses focus or Enter
        // is pressed.
        builder.AddAttribute(16, "onchange", EventCallback.Factory.CreateBinder(this, value => Password = value, Password));
        builder.CloseElement();
        builder.OpenElement(17, "label");
        builder.AddAttribute(18, "class", "validation-red");
        builder.AddContent(19, passwordValidate);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(20, "button");
        builder.AddAttribute(21, "type", "button");
        builder.AddAttribute(22, "class", "btn btn-warning btn-block btn-lg");
        builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Unlock));
        builder.AddContent(24, "Unlock");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void Unlock()
    {
        // Only the exact empty string counts as missing; a space goes on to the hash check and
        // fails there unless it matches the stored hash.
        if (Password == "")
        {
            passwordValidate = "Password is required.";
        }
        else if (Setting.UserBasicDetail != null && EventService.Md5Encode(Password) == Setting.UserBasicDetail.Password)
        {
            // forceLoad and replace are both false, so this is an in-app navigation that adds a
            // history entry, and MainLayout is built fresh for /home.
            NavManager.NavigateTo("/home", false, false);
        }
        else
        {
            // Reached both for a wrong password and when no user detail is stored.
            passwordValidate = "Password is invalid";
        }
    }
}
