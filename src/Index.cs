/*
 * Renders the root route as a work-experience list built directly on a RenderTreeBuilder. A fixed
 * list of experience entries is walked in order, and each entry becomes a grid row with two
 * columns. The wider left column holds the company, the period and the detail bullets. The
 * narrower right column holds a static Tech Stack heading over the entry's technology list.
 * OpenWithClass opens an element with a class attribute and leaves it open, so BuildRenderTree
 * pairs each call with a later CloseElement. All elements close before the method returns, leaving
 * a single container element.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORNELIN.Pages
{
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Data for one experience row. Both lists default to empty, so an entry that omits them
        /// renders empty ul elements with no null check needed, as long as none is set to null.
        /// </summary>
        private class ExperienceEntry
        {
            public string Company { get; set; } = string.Empty;

            public string Period { get; set; } = string.Empty;

            /// <summary>
            /// Each string becomes one li in the right-hand Tech Stack column, in list order.
            /// </summary>
            public List<string> TechStack { get; set; } = new();

            /// <summary>
            /// Each string becomes one li under the period in the left column, in list order.
            /// </summary>
            public List<string> Details { get; set; } = new();
        }

        /// <summary>
        /// Rows render in this list order. Period is plain text and is never parsed or sorted, so
        /// the order shown on the page depends only on the initializer order.
        /// </summary>
        private List<ExperienceEntry> experienceList = new()
        {
            new ExperienceEntry
            {
                Company = "Abona Deutschland GmbH",
                Period = "07.2020 – Present",
                TechStack = new() { "Kotlin coroutines", "Kotlin Flows", "Jetpack Compose", "RoomDB", "Android HILT for DI", "Retrofit","Kotlin Multiplatform", "C#", "JS", "Blazor", "Bootstrap", "Azure DevOps" },
                Details = new()
                {
                    "Built DriverApp, an Android solution for order tracking, document handling, activity logging, and real-time location reporting via sockets.",
                    "Implemented FCM task notifications, navigation with external apps, error/crash reporting via Firebase, and analytics logging.",
                    "More then 6,000 truck drivers in total; about 3,000 drivers used the app on a daily basis; > 99.95% crash-free users.",
                    "Most features were migrated to DriverWeb — a Blazor-based app with document scanner, and live logistics control."
                }
            },
            new ExperienceEntry
            {
                Company = "KIVI TV",
                Period = "10.2017 – 06.2020",
                TechStack = new() { "Kotlin", "Bash Scripts", "Dependency Injection with Dagger", "Android Jetpack", "AOSP", "Jenkins" },
                Details = new()
                {
                    "Developed OTA and APK update apps with progress UI.",
                    "Created Kivi Remote & Server for TV settings & recommendations.",
                    "Assisted iOS team with documentation and integration.",
                    "1.5 million users in Eastern Europe; > 99.9% crash-free users."
                }
            },
            new ExperienceEntry
            {
                Company = "MySwit (Freelance)",
                Period = "11.2016 – 10.2017",
                TechStack = new() { "Kotlin", "Realm DB", "Google Maps API" },
                Details = new()
                {
                    "Built two Android apps for users and shop assistants.",
                    "Integrated Google Maps & Directions API for promo displays.",
                    "Used Realm for profiles and FCM for event push notifications."
                }
            },
            new ExperienceEntry
            {
                Company = "Ozon Ltd.",
                Period = "11.2015 – 11.2016",
                TechStack = new() { "Java", "Kotlin", "SQLite", "FCM", "MobileML", "XML" },
                Details = new()
                {
                    "Built a travel app for comparing flight fares and managing bookings.",
                    "Created interactive seat selection by parsing XML layouts and rendering them with MobileML.",
                    "Designed animated UIs using Canvas API and tracked crashes via Fabric.io.",
                    "Integrated Firebase Cloud Messaging to notify users about flight updates in real time."
                }
            },
            new ExperienceEntry
            {
                Company = "OneTrack LLC",
                Period = "04.2015 – 11.2015",
                TechStack = new() { "Java", "BLE", "FatSecret API", "SQLite", "Google Protobuf" },
                Details = new()
                {
                    "Built OneTrak fitness app for BLE bracelet tracking.",
                    "Calories, sleep, and food tracking with SQLite + APIs.",
                    "Protocol buffer-based server communication."
                }
            },
            new ExperienceEntry
            {
                Company = "Admobiclic LLC",
                Period = "06.2014 – 04.2015",
                TechStack = new() { "Facebook Ads", "VK", "Twitter", "Opera Mediaworks", "CPM/CPC/CPA Analysis" },
                Details = new()
                {
                    "Managed mobile ad campaigns across major networks.",
                    "Optimized traffic and user acquisition strategy.",
                    "Analytics for app performance and monetization."
                }
            },
            new ExperienceEntry
            {
                Company = "IDS Outsource",
                Period = "10.2013 – 05.2014",
                TechStack = new() { "Client Communication", "Team Coordination", "Project Estimation" },
                Details = new()
                {
                    "Managed clients on Upwork (Elance).",
                    "Scoped projects and negotiated with dev teams.",
                    "Ensured smooth delivery and success tracking."
                }
            }
        };

        /// <summary>
        /// Takes sequence for the element and sequence + 1 for the class attribute, so the caller's
        /// next number is two higher, as in 3, 5, 7. The element stays open until the caller's
        /// matching CloseElement.
        /// </summary>
        private static void OpenWithClass(RenderTreeBuilder builder, int sequence, string element, string cssClass)
        {
            builder.OpenElement(sequence, element);
            builder.AddAttribute(sequence + 1, "class", cssClass);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are tied to source positions, not to iterations. In the loops the
            // same numbers, 3 through 27, repeat for every entry and bullet. Blazor's diff matches
            // nodes between renders by these numbers, so inserted calls need unused numbers.
            OpenWithClass(builder, 0, "div", "container mt-5");
            // Raw HTML heading. Entry data below goes through AddContent, which encodes it as
            // text.
            builder.AddMarkupContent(2, "<h2 class=\"mb-4\">Experience</h2>");

            foreach (var exp in experienceList)
            {
                OpenWithClass(builder, 3, "div", "row mb-5 align-items-start");

                // Left column: the company heading, the period, then the Details bullets, all
                // inside col-md-8.
                OpenWithClass(builder, 5, "div", "col-md-8");
                OpenWithClass(builder, 7, "h5", "d-flex align-items-center");
                // Icon and whitespace form one raw markup node ahead of the Company text inside
                // the h5.
                builder.AddMarkupContent(9, "<i class=\"bi bi-briefcase m-2 text-secondary\"></i>\n                    ");
                builder.AddContent(10, exp.Company);
                builder.CloseElement();
                builder.AddMarkupContent(11, "\n                ");
                OpenWithClass(builder, 12, "p", "text-muted");
                builder.AddContent(14, exp.Period);
                builder.CloseElement();
                builder.AddMarkupContent(15, "\n                ");
                OpenWithClass(builder, 16, "ul", "ms-4");
                // An entry with no Details still produces an empty ul.
                foreach (var detail in exp.Details)
                {
                    builder.OpenElement(18, "li");
                    builder.AddContent(19, detail);
                    builder.CloseElement();
                }
                builder.CloseElement();
                // The second close ends the left column, so the whitespace markup and the right
                // column that follow are siblings inside the row.
                builder.CloseElement();

                builder.AddMarkupContent(20, "\n\n            \n            ");

                OpenWithClass(builder, 21, "div", "col-md-4 mb-3");
                // The Tech Stack heading holds no entry data. The whole h5, icon included, is
                // therefore one raw markup node that takes the single sequence number 23 instead
                // of an open/close pair.
                builder.AddMarkupContent(23, "<h5 class=\"d-flex align-items-center\"><i class=\"bi bi-tools m-2 text-secondary\"></i>\n                    Tech Stack\n                </h5>\n                ");
                // Unlike the Details ul, this one carries list-unstyled. Each TechStack string
                // becomes one li.
                OpenWithClass(builder, 24, "ul", "list-unstyled ms-4");
                foreach (var stack in exp.TechStack)
                {
                    builder.OpenElement(26, "li");
                    builder.AddContent(27, stack);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();

                // Closes the row opened at sequence 3, after the right column was closed just
                // above. Missing either close would nest the next entry inside this one.
                builder.CloseElement();
            }

            // Closes the container from sequence 0.
            builder.CloseElement();
        }
    }
}
