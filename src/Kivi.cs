/*
 * Renders a fixed showcase page for one past project. The heading and company description are
 * emitted as raw markup, followed by a header image, a horizontally scrolling strip built from the
 * KiviRemote image paths, and two static statistics images. Only the strip is built element by
 * element; the rest is literal HTML inserted with AddMarkupContent.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORNELIN.Pages
{
    [Route("/experience/kivi")]
    public class Kivi : ComponentBase
    {
        /// <summary>
        /// Relative image paths. Each becomes one card in the screenshot strip, in list order, and
        /// also serves as that image's alt text.
        /// </summary>
        private List<string> KiviRemote = new()
        {
            "images/kiviremote1.jpg",
            "images/kiviremote3.jpg",
            "images/kiviremote4.jpg",
            "images/kiviremote5.jpg",
            "images/kiviremote9.jpg",
            "images/kiviremote10.jpg"
        };

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The h3 is a separate root node placed before the outer div, so the component renders
            // two top-level nodes.
            builder.AddMarkupContent(0, "<h3>Kivi Tv</h3>\n");

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "mt-4");
            builder.AddMarkupContent(3, "<h2 class=\"mb-4\"><i class=\"bi bi-tv m-2\"></i>KiviTv Update, Launcher, Remote.\n    </h2>\n\n    ");
            // The static company text is one markup block inserted without encoding, so any edit
            // must keep it well-formed HTML.
            builder.AddMarkupContent(4,
                "<div><h4>Overview</h4>\n" +
                "        <p><strong>Industry:</strong> Smart TV Manufacturing</p>\n" +
                "        <p><strong>Founded:</strong> 2016</p>\n" +
                "        <p><strong>Headquarters:</strong> Kyiv, Ukraine</p>\n" +
                "        <p><strong>Website:</strong> <a href=\"https://kivismart.com\" target=\"_blank\">KIVI</a></p>\n\n" +
                "        <h4>About</h4>\n" +
                "        <p>KIVI is an international smart TV brand recognized for its innovative products and services. The company has sold over 1.5 million devices across more than 20 countries, including markets in Europe and Asia. KIVI TVs are certified by Google and Netflix, offering users access to premium content and features.</p></div>\n\n    \n    ");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "kivi-images");
            builder.AddMarkupContent(7, "<img src=\"images/kiviTv.png\" alt=\"Kivi TV Image 1\" class=\"img-fluid mb-3\">\n\n        ");
            builder.AddMarkupContent(8, "<h5 class=\"mt-5\">📷 Screenshots</h5>\n        ");

            builder.OpenElement(9, "div");
            // The nowrap and overflow-auto classes keep the cards on one line that scrolls
            // sideways rather than wrapping.
            builder.AddAttribute(10, "class", "scrolling-wrapper row flex-row flex-nowrap overflow-auto");
            // Sequence numbers 11 through 18 repeat on every iteration; they identify the source
            // position, not the item.
            foreach (var sc in KiviRemote)
            {
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "col-6 col-sm-4 col-md-3 col-lg-2 mb-3 pe-2");
                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "class", "card border-0");
                builder.OpenElement(15, "img");
                builder.AddAttribute(16, "src", sc);
                builder.AddAttribute(17, "class", "img-fluid rounded shadow-sm");
                builder.AddAttribute(18, "alt", sc);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            // Closes the strip, then the kivi-images div. The statistics markup below therefore
            // sits directly in the mt-4 div, which the final CloseElement ends.
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(19, "\n    \n    ");
            builder.AddMarkupContent(20,
                "<div class=\"statistics-screens\"><img src=\"images/statsTv1.png\" alt=\"Kivi statistics Image 1\" class=\"img-fluid mb-3\">\n" +
                "        <img src=\"images/statsTv2.png\" alt=\"Kivi statistics Image 1\" class=\"img-fluid mb-3\"></div>");
            builder.CloseElement();
        }
    }
}
