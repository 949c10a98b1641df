/*
 * Shows one address field with a Go button inside MainLayout. A change-event binder keeps the
 * field's text in webUrl, and Go passes the trimmed text to the page script's openWebPage through
 * JS interop.
 */
using VelteVik.Components.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace VelteVik.Components.Pages
{
    /// <summary>
    /// Opens a web address in the layout's dapp dialog (DappModel) through the page script's
    /// openWebPage.
    /// </summary>
    [Layout(typeof(MainLayout))]
    [Route("/browser")]
    public class Browser : ComponentBase
    {
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        /// <summary>
        /// Starts empty, so Navigate does nothing until an address has been entered.
        /// </summary>
        private string webUrl = "";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mt-top");
            builder.AddMarkupContent(2, "<div class=\"extraHeader\"><div class=\"section-title\">Browser</div></div>");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "section mt-top-2");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "input-group mb-2");
            builder.OpenElement(7, "input");
            builder.AddAttribute(8, "type", "text");
            builder.AddAttribute(9, "id", "txtWebUrl");
            builder.AddAttribute(10, "class", "form-control");
            builder.AddAttribute(11, "placeholder", "Web address");
            builder.AddAttribute(12, "value", BindConverter.FormatValue(webUrl));
            // The binder writes the input's text into webUrl on the change event, not on each
            // keystroke, and the value attribute above renders it back, giving two-way binding.
            builder.AddAttribute(13, "onchange", EventCallback.Factory.CreateBinder(this, value => webUrl = value, webUrl));
            builder.CloseElement();
            builder.OpenElement(14, "button");
            builder.AddAttribute(15, "type", "button");
            builder.AddAttribute(16, "class", "btn btn-warning");
            builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Navigate));
            builder.AddContent(18, "Go");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void Navigate()
        {
            // Empty or whitespace-only text is ignored; otherwise surrounding spaces are trimmed,
            // so "  abc  " is passed as "abc".
            if (!string.IsNullOrWhiteSpace(webUrl))
            {
                JSRuntime.InvokeVoidAsync("openWebPage", webUrl.Trim());
            }
        }
    }
}
