using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace DORNELIN
{
    /// <summary>
    /// The root component. It writes the whole HTML document: the head with the stylesheets, a nav
    /// linking every page, and the router that renders the page of the requested route.
    /// </summary>
    public class App : ComponentBase
    {
        /// <summary>
        /// One nav link per page, in this order. Each path is relative to the base href, and each
        /// text is its page's heading.
        /// </summary>
        private static readonly List<(string Path, string Text)> navLinks = new()
        {
            ("", "Experience"),
            ("Education", "Education"),
            ("experience/kivi", "Kivi Tv"),
            ("experience/ozon", "Ozon Ltd."),
            ("experience/onetrak", "OneTrak LLC")
        };

        /// <summary>
        /// Sequence numbers are fixed per source position, so every nav link reuses 7 to 10.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<!DOCTYPE html>\n");
            builder.OpenElement(1, "html");
            builder.AddAttribute(2, "lang", "en");
            // The base href makes the pages' relative picture paths, and the stylesheets served
            // under "lib", resolve from the app root on every route.
            builder.AddMarkupContent(3,
                "<head><meta charset=\"utf-8\">\n" +
                "    <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\n" +
                "    <base href=\"/\">\n" +
                "    <title>DORNELIN</title>\n" +
                "    <link rel=\"stylesheet\" href=\"lib/bootstrap/dist/css/bootstrap.min.css\">\n" +
                "    <link rel=\"stylesheet\" href=\"lib/bootstrap-icons/font/bootstrap-icons.min.css\"></head>\n");

            builder.OpenElement(4, "body");
            builder.OpenElement(5, "nav");
            builder.AddAttribute(6, "class", "nav container border-bottom");
            foreach (var link in navLinks)
            {
                builder.OpenElement(7, "a");
                builder.AddAttribute(8, "class", "nav-link");
                builder.AddAttribute(9, "href", link.Path);
                builder.AddContent(10, link.Text);
                builder.CloseElement();
            }
            builder.CloseElement();

            // The employer pages have no container of their own, so every page is rendered inside
            // this one.
            builder.OpenElement(11, "main");
            builder.AddAttribute(12, "class", "container py-4");
            builder.OpenComponent<Router>(13);
            builder.AddComponentParameter(14, nameof(Router.AppAssembly), typeof(App).Assembly);
            builder.AddComponentParameter(15, nameof(Router.Found), (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(0);
                found.AddComponentParameter(1, nameof(RouteView.RouteData), routeData);
                found.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Closes the body, then the html element.
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
