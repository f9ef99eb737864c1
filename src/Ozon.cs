/*
 * Renders a fixed project showcase page entirely from raw HTML: an h3 heading followed by the
 * Content constant, which holds the description, four animated images and an embedded video frame.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORNELIN.Pages
{
    [Route("/experience/ozon")]
    public class Ozon : ComponentBase
    {
        /// <summary>
        /// Every piece is a string literal, so the concatenation is a constant expression, joined
        /// once rather than on each render. It is inserted without encoding, so any edit must stay
        /// well-formed HTML. The div that opens at its start is closed at its end.
        /// </summary>
        private const string Content =
            "<div class=\"mt-4\"><h2 class=\"mb-4\"><i class=\"bi bi-airplane m-2\"></i>Ozon Travel</h2>\n\n" +
            "    <div><h4>Overview</h4>\n" +
            "        <p><strong>Industry:</strong> Online Travel Agency (OTA)</p>\n" +
            "        <p><strong>Founded:</strong> 2008</p>\n" +
            "        <p><strong>Headquarters:</strong> Russia</p>\n" +
            "        <p><strong>Website:</strong> <a href=\"https://www.ozon.ru/travel\" target=\"_blank\">ozon.ru/travel</a></p>\n\n" +
            "        <h4>About</h4>\n" +
            "        <p>Ozon Travel is a prominent Russian online travel agency offering a comprehensive range of services, including hotel bookings, flights with over 600 airlines, and train tickets. In 2021, it integrated into the Ozon marketplace, enabling it to provide airline tickets at carrier prices by eliminating advertising costs. The platform boasts over 2 million accommodations worldwide and serves more than 39 million active users.</p>\n\n" +
            "        <h4>Awards & Recognition</h4>\n" +
            "        <p>The company’s customer support has been recognized with the \"Crystal Headset\" award for excellence in service.</p></div>\n\n    \n" +
            "    <div class=\"mt-2\"><img src=\"gifs/ozon1.GIF\" alt=\"Ozon Travel gif 1\">\n" +
            "        <img src=\"gifs/ozon2.GIF\" alt=\"Ozon Travel gif 2\">\n" +
            "        <img src=\"gifs/ozon3.GIF\" alt=\"Ozon Travel gif 3\">\n" +
            "        <img src=\"gifs/ozon4.GIF\" alt=\"Ozon Travel gif 4\"></div>\n    \n" +
            "    <div class=\"video-container mt-2\"><iframe src=\"https://www.youtube.com/embed/o8_OQpYtwrc\" width=\"100%\" height=\"640\" frameborder=\"0\" allowfullscreen></iframe></div></div>";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // No element is opened with OpenElement, so there is nothing to close. The output is
            // two sibling markup nodes with sequence numbers 0 and 1.
            builder.AddMarkupContent(0, "<h3>Ozon Ltd.</h3>\n\n");
            builder.AddMarkupContent(1, Content);
        }
    }
}
