/*
 * Renders a fixed project showcase page: an h3, then three raw-markup sections of description
 * text, then two horizontally scrolling image galleries, one from OneTrakImg and one from
 * OneTrakScreens. AddGallery builds each gallery inside its own render-tree region.
 * BuildRenderTree therefore spends a single sequence number per gallery, and numbering inside the
 * gallery restarts at 0. The sections and both galleries sit inside one outer div that is closed
 * last.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORNELIN.Pages
{
    [Route("/experience/onetrak")]
    public class OneTrak : ComponentBase
    {
        /// <summary>
        /// Paths for the Devices gallery, rendered in list order.
        /// </summary>
        private List<string> OneTrakImg = new()
        {
            "images/onetraks1.jpg",
            "images/onetraks2.jpg",
            "images/onetraks3.jpg",
            "images/onetraks4.jpg",
        };
        /// <summary>
        /// Paths for the Screens gallery, rendered in list order, so the first entry is the first
        /// card in the strip.
        /// </summary>
        private List<string> OneTrakScreens = new()
        {
            "images/onetraks.jpg",
            "images/onetrak1.png",
            "images/onetrak2.png",
            "images/onetrak3.png",
            "images/onetrak4.png",
            "images/onetrak5.png",
            "images/onetrak6.png",
            "images/onetrak7.png",
            "images/onetrak8.png",
            "images/onetrak9.png",
            "images/onetrak10.png",
            "images/onetrak11.png",
            "images/onetrak12.png",
            "images/onetrak13.png",
            "images/onetrak14.png",
            "images/onetrak15.png",
            "images/onetrak16.png",
            "images/onetrak17.png",
            "images/onetrak18.png",
            "images/onetrak19.png",
            "images/onetrak20.png",
            "images/onetrak21.png",
            "images/onetrak22.png",
            "images/onetrak23.png",
            "images/onetrak24.png",
            "images/onetrak25.png",
        };

        /// <summary>
        /// Builds one scrolling strip with one card per path, in enumeration order. An empty
        /// sequence still renders the empty wrapper div.
        /// </summary>
        private static void AddGallery(RenderTreeBuilder builder, int sequence, IEnumerable<string> images)
        {
            // OpenRegion gives the inner calls their own sequence space. The fixed numbers 0
            // through 9 below therefore cannot clash with the caller's numbers, and the method can
            // be called twice in one render. OpenRegion and CloseRegion must pair.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "scrolling-wrapper row flex-row flex-nowrap overflow-auto");
            foreach (var img in images)
            {
                builder.OpenElement(2, "div");
                builder.AddAttribute(3, "class", "col-6 col-sm-4 col-md-3 col-lg-2 mb-3 pe-2");
                builder.OpenElement(4, "div");
                builder.AddAttribute(5, "class", "card border-0");
                builder.OpenElement(6, "img");
                // Each path is used as both src and alt, so the alt text is the file path itself.
                builder.AddAttribute(7, "src", img);
                builder.AddAttribute(8, "class", "img-fluid rounded shadow-sm");
                builder.AddAttribute(9, "alt", img);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            // Closes the wrapper div before the region. Every element opened inside a region must
            // be closed before CloseRegion.
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Each AddGallery call uses a single outer number, and the numbers after it only need to
        /// be distinct and increasing. Here the two calls take 6 and 18.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The h3 is a root node outside the outer div, so the page has two top-level nodes.
            builder.AddMarkupContent(0, "<h3>OneTrak LLC</h3>\n");

            builder.OpenElement(1, "div");
            // Section texts are literal HTML inserted without encoding, so edits must keep them
            // well-formed.
            builder.AddMarkupContent(2,
                "<section><h4>About</h4>\n" +
                "        <p>\n" +
                "            Onetrak is a Russian manufacturer and developer of IT solutions in healthcare and wellness, specializing in the remote monitoring of individuals and patients. The company focuses on developing predictive and preventative measures to enhance health and well-being.\n" +
                "        </p>\n" +
                "        <p><strong>Website:</strong> <a href=\"https://onetrak.ru\" target=\"_blank\">onetrak.ru</a></p></section>\n\n    \n    ");
            builder.AddMarkupContent(3,
                "<section><h4>Technological Innovations</h4>\n" +
                "        <p>\n" +
                "            Onetrak's smart bracelets allow users to monitor various health parameters, providing valuable data for both individuals and healthcare providers. These devices play a crucial role in improving health management and early detection of issues.\n" +
                "        </p></section>\n\n    \n    ");
            builder.AddMarkupContent(4,
                "<section><h4>Collaborations</h4>\n" +
                "        <p>\n" +
                "            Onetrak has been involved in various initiatives aimed at integrating digital solutions into healthcare. For instance, the company participated in the RUSUMMIT Conference on Digital Economy & Industry 4.0 in Russia, showcasing its contributions to digital healthcare.\n" +
                "        </p>\n" +
                "        <p>\n" +
                "            For more details, refer to the RUSUMMIT Conference Handbook: <a href=\"https://endurancelasers.com/wp-content/uploads/2018/08/RUSummit_Handbook_Speaker_11.pdf?utm_source=chatgpt.com\" target=\"_blank\">RUSUMMIT Handbook</a></p></section>\n    ");

            builder.AddMarkupContent(5, "<h5 class=\"mt-5\">📷 Devices</h5>\n    ");
            AddGallery(builder, 6, OneTrakImg);

            builder.AddMarkupContent(16, "\n    ");
            builder.AddMarkupContent(17, "<h5 class=\"mt-5\">📷 Screens</h5>\n    ");
            AddGallery(builder, 18, OneTrakScreens);

            // Closes the outer div opened at sequence 1, after both galleries.
            builder.CloseElement();
        }
    }
}
