/*
 * Renders the Education page as a hand-built Blazor render tree. Two fixed in-memory lists are
 * walked in list order: one of study entries and one of language entries. Each item becomes a grid
 * row of text. BuildRenderTree is the only code that reads either list or calls OpenWithClass,
 * which opens an element and sets its class in one step. Every element opened is closed before the
 * method returns, so the output is one outer container.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORNELIN.Pages
{
    [Route("/Education")]
    public class Education : ComponentBase
    {
        /// <summary>
        /// Data for one study entry. Every string defaults to empty and Details to an empty list,
        /// so BuildRenderTree reads each property without a null check, as long as none is set to
        /// null.
        /// </summary>
        private class EducationEntry
        {
            public string Degree { get; set; } = string.Empty;
            public string Site { get; set; } = string.Empty;

            public string Institution { get; set; } = string.Empty;

            public string Period { get; set; } = string.Empty;

            /// <summary>
            /// Each string becomes one li element in the right-hand column, in list order.
            /// </summary>
            public List<string> Details { get; set; } = new();
        }

        /// <summary>
        /// Name and Level of one language; both feed text nodes in the Language section.
        /// </summary>
        private class LanguageEntry
        {
            public string Name { get; set; } = string.Empty;

            public string Level { get; set; } = string.Empty;
        }

        /// <summary>
        /// Entries render top to bottom in this order. Nothing sorts them by Period, so reordering
        /// the initializer reorders the page.
        /// </summary>
        private List<EducationEntry> educationList = new()
        {
            new EducationEntry
            {
                Degree = "Bachelor of Science in System Analysis and Information Technologies",
                Institution = "National Technical University of Ukraine 'Igor Sikorsky Kyiv Polytechnic Institute' – Institute for Applied System Analysis (IASA), Kyiv, Ukraine",
                Period = "2017 – 2021",
                Site = "https://iasa.kpi.ua",
                Details = new()
                {
                    "Specialization: System Analysis and Artificial Intelligence",
                    "Field of Study: 122 – Computer Science"
                }
            },
            new EducationEntry
            {
                Degree = "Mobile Development for Android",
                Institution = "STEP IT Academy, Donetsk, Ukraine",
                Period = "2013 – 2014",
                Site = "https://itstep.org/about-academy",
                Details = new()
                {
                    "Focused on mobile development and Android apps."
                }
            },
            new EducationEntry
            {
                Degree = "Bachelor in International Economics",
                Institution = "Vasyl’ Stus Donetsk National University, Donetsk, Ukraine",
                Period = "2008 – 2012",
                Site = "https://www.donnu.edu.ua/en/about/",
                Details = new()
                {
                    "Specialty: Economics and Entrepreneurship",
                    "Specialization: International Economics"
                }
            },
            new EducationEntry
            {
                Degree = "Primary- / Secondary School",
                Institution = "17 School, Donetsk, Ukraine",
                Period = "1997 – 2007",
                Site = "https://17.agni-age.net",
                Details = new()
                {
                    "Basic education and development."
                }
            }
        };

        /// <summary>
        /// Rendered in this order under the Language heading, one row per entry.
        /// </summary>
        private List<LanguageEntry> languageList = new()
        {
            new LanguageEntry { Name = "Ukrainian", Level = "Mother tongue" },
            new LanguageEntry { Name = "German", Level = "Level A2, constant learning (private lessons)" },
            new LanguageEntry { Name = "Russian", Level = "Mother tongue" },
            new LanguageEntry { Name = "English", Level = "Advanced, Level C1" },
        };

        /// <summary>
        /// Consumes two sequence numbers: sequence for the element and sequence + 1 for its class
        /// attribute. That is why callers step their next number by two, as in 0 then 2, or 3 then
        /// 5. The element is left open, and the caller must issue the matching CloseElement.
        /// </summary>
        private static void OpenWithClass(RenderTreeBuilder builder, int sequence, string element, string cssClass)
        {
            builder.OpenElement(sequence, element);
            builder.AddAttribute(sequence + 1, "class", cssClass);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed per source position, not counted at run time, so inside
            // the loops the same numbers repeat on every iteration. Blazor's diff matches nodes
            // between renders by these numbers, so a newly added call should get a number not
            // already used.
            OpenWithClass(builder, 0, "div", "container mt-5");
            // Static headings go in as raw HTML through AddMarkupContent. Entry data below goes
            // through AddContent, which renders it as encoded text, so an angle bracket in a
            // Degree shows literally.
            builder.AddMarkupContent(2, "<h2 class=\"mb-4\">Education</h2>");

            foreach (var education in educationList)
            {
                // Each entry is a row split into a col-md-4 summary column and a col-md-8 detail
                // column. Elements nest as row, then column, then heading or paragraph, and are
                // closed in reverse.
                OpenWithClass(builder, 3, "div", "row mb-5 align-items-start");

                OpenWithClass(builder, 5, "div", "col-md-4 mb-3");
                OpenWithClass(builder, 7, "h5", "d-flex align-items-center");
                // The icon element and its trailing whitespace form one raw markup node placed
                // before the Degree text inside the h5.
                builder.AddMarkupContent(9, "<i class=\"bi bi-briefcase m-2 text-secondary\"></i>\n                    ");
                builder.AddContent(10, education.Degree);
                builder.CloseElement();
                builder.AddMarkupContent(11, "\n                ");
                OpenWithClass(builder, 12, "p", "text-muted");
                builder.AddContent(14, education.Institution);
                builder.CloseElement();
                builder.AddMarkupContent(15, "\n                ");
                OpenWithClass(builder, 16, "p", "text-muted");
                builder.AddContent(18, education.Period);
                builder.CloseElement();
                // This second close ends the col-md-4 column, so the whitespace and the col-md-8
                // column that follow are its siblings inside the row.
                builder.CloseElement();

                builder.AddMarkupContent(19, "\n\n            \n            ");

                OpenWithClass(builder, 20, "div", "col-md-8");
                OpenWithClass(builder, 22, "h5", "d-flex align-items-center");
                // Institution appears twice per entry: as muted text on the left and here as link
                // text whose href is Site. With target _blank, the link opens in a new browsing
                // context. An empty Site still yields an anchor, with an empty href.
                builder.OpenElement(24, "a");
                builder.AddAttribute(25, "href", education.Site);
                builder.AddAttribute(26, "target", "_blank");
                builder.AddContent(27, education.Institution);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(28, "\n\n                ");
                OpenWithClass(builder, 29, "ul", "ms-4");
                // An entry with no Details still renders an empty ul.
                foreach (var detail in education.Details)
                {
                    builder.OpenElement(31, "li");
                    builder.AddContent(32, detail);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();

                // Closes the row opened at sequence 3. Without it, every later entry would nest
                // inside the previous one.
                builder.CloseElement();
            }

            // The Language heading is emitted inside the same outer container, after all study
            // rows.
            builder.AddMarkupContent(33, "<h2 class=\"mt-5\">Language</h2>");

            foreach (var language in languageList)
            {
                // Language rows have a single col-md-4 column and no right-hand column. The closes
                // below end the p, the column and then the row.
                OpenWithClass(builder, 34, "div", "row mb-4");
                OpenWithClass(builder, 36, "div", "col-md-4");
                OpenWithClass(builder, 38, "h5", "d-flex align-items-center");
                builder.AddMarkupContent(40, "<i class=\"bi bi-globe m-2 text-secondary\"></i>\n                       ");
                builder.AddContent(41, language.Name);
                builder.CloseElement();
                builder.AddMarkupContent(42, "\n                   ");
                OpenWithClass(builder, 43, "p", "text-muted");
                builder.AddContent(45, language.Level);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            // Closes the container opened at sequence 0, balancing the tree.
            builder.CloseElement();
        }
    }
}
