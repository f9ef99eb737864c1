/*
 * Runs the app in memory through the factory, which xUnit builds once and shares across this
 * class's tests, while each test gets its own client. Content tests fetch a page with GetMainAsync
 * and check with AssertInOrder that its headings, names and image sources appear in the expected
 * sequence. The nav test parses App's links from the home page and follows each one. The resource
 * test collects every stylesheet and image URL from all five pages and requests each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace DORNELIN.Tests
{
    /// <summary>
    /// Requests the pages, their nav links and their resources through the real app, as Program
    /// joins it.
    /// </summary>
    public class SiteTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient client;

        public SiteTests(WebApplicationFactory<Program> factory)
        {
            client = factory.CreateClient();
        }

        /// <summary>
        /// Returns what App's main container holds for the route, so the nav's texts don't count.
        /// </summary>
        private async Task<string> GetMainAsync(string route)
        {
            var html = await client.GetStringAsync(route);
            // App writes the nav before main, so cutting the HTML at the first "<main" leaves the
            // nav's texts out of the checks.
            var start = html.IndexOf("<main", StringComparison.Ordinal);
            Assert.True(start >= 0, $"{route} has no main container");
            return html.Substring(start);
        }

        private static void AssertInOrder(string html, IEnumerable<string> parts)
        {
            var last = -1;
            foreach (var part in parts)
            {
                // Searching from one past the previous match makes each part count only if it
                // appears after the one before it. A missing part returns -1, which is never
                // greater than last, so it fails too, including for the first part.
                var position = html.IndexOf(part, last + 1, StringComparison.Ordinal);
                Assert.True(position > last, $"'{part}' is missing or out of order");
                last = position;
            }
        }

        /// <summary>
        /// Wrapping each path as a src attribute makes a path match only where it is an attribute
        /// value.
        /// </summary>
        private static IEnumerable<string> Sources(params string[] paths) => paths.Select(path => $"src=\"{path}\"");

        [Fact]
        public async Task IndexListsTheJobsInOrder()
        {
            AssertInOrder(await GetMainAsync("/"), new[]
            {
                ">Experience<", "Abona Deutschland GmbH", "KIVI TV", "MySwit (Freelance)", "Ozon Ltd.",
                "OneTrack LLC", "Admobiclic LLC", "IDS Outsource"
            });
        }

        [Fact]
        public async Task EducationLinksItsSitesAndListsTheLanguages()
        {
            AssertInOrder(await GetMainAsync("/Education"), new[]
            {
                "<a href=\"https://itstep.org/about-academy\" target=\"_blank\">STEP IT Academy, Donetsk, Ukraine</a>",
                ">Language<", "Ukrainian", "German", "Russian", "English"
            });
        }

        [Fact]
        public async Task KiviShowsItsScreenshots()
        {
            AssertInOrder(await GetMainAsync("/experience/kivi"), Sources(
                "images/kiviremote1.jpg", "images/kiviremote3.jpg", "images/kiviremote4.jpg",
                "images/kiviremote5.jpg", "images/kiviremote9.jpg", "images/kiviremote10.jpg").Prepend("<h3>Kivi Tv</h3>"));
        }

        [Fact]
        public async Task OzonShowsItsGifs()
        {
            AssertInOrder(await GetMainAsync("/experience/ozon"), Sources(
                "gifs/ozon1.GIF", "gifs/ozon2.GIF", "gifs/ozon3.GIF", "gifs/ozon4.GIF").Prepend("<h3>Ozon Ltd.</h3>"));
        }

        [Fact]
        public async Task OneTrakShowsItsDevicesThenItsScreens()
        {
            var devices = Enumerable.Range(1, 4).Select(i => $"images/onetraks{i}.jpg");
            // The expected order is onetraks1 to onetraks4, then onetraks.jpg, then onetrak1 to
            // onetrak25, which is 30 sources after the heading.
            var screens = Enumerable.Range(1, 25).Select(i => $"images/onetrak{i}.png").Prepend("images/onetraks.jpg");
            AssertInOrder(await GetMainAsync("/experience/onetrak"),
                Sources(devices.Concat(screens).ToArray()).Prepend("<h3>OneTrak LLC</h3>"));
        }

        /// <summary>
        /// Each nav link, resolved against the app root that App's base href names, reaches the page
        /// whose heading it shows.
        /// </summary>
        [Fact]
        public async Task NavLinksReachTheirPages()
        {
            var links = Regex.Matches(await client.GetStringAsync("/"), "<a class=\"nav-link\" href=\"([^\"]*)\">([^<]*)</a>");
            // The link texts must match App's navLinks in count and order.
            Assert.Equal(new[] { "Experience", "Education", "Kivi Tv", "Ozon Ltd.", "OneTrak LLC" }, links.Select(link => link.Groups[2].Value));
            foreach (Match link in links)
            {
                // A relative href resolves against the client's base address, so "" gives "/" and
                // "experience/kivi" gives "/experience/kivi". AbsolutePath drops the host because
                // GetMainAsync takes a route.
                var page = await GetMainAsync(new Uri(client.BaseAddress!, link.Groups[1].Value).AbsolutePath);
                Assert.Contains($">{link.Groups[2].Value}<", page);
            }
        }

        /// <summary>
        /// Every stylesheet and picture that the pages name answers with success, each resolved
        /// against the page's base href as a browser would.
        /// </summary>
        [Fact]
        public async Task StylesheetsAndPicturesArePresent()
        {
            var resources = new HashSet<Uri>();
            foreach (var route in new[] { "/", "/Education", "/experience/kivi", "/experience/ozon", "/experience/onetrak" })
            {
                var html = await client.GetStringAsync(route);
                var baseHref = Regex.Match(html, "<base href=\"([^\"]*)\"");
                // If the page has no base tag, the empty string resolves to the route itself. With
                // App's "/", "images/x.jpg" on /experience/kivi resolves to /images/x.jpg rather
                // than /experience/images/x.jpg.
                var baseUri = new Uri(new Uri(client.BaseAddress!, route), baseHref.Success ? baseHref.Groups[1].Value : "");
                // The lazy match takes the first href or src in each stylesheet link or img tag.
                foreach (Match match in Regex.Matches(html, "<(?:link rel=\"stylesheet\"|img)[^>]*?(?:href|src)=\"([^\"]*)\""))
                {
                    // The set counts the two stylesheets, which all five pages name, only once, so
                    // the expected total is of distinct URLs.
                    resources.Add(new Uri(baseUri, match.Groups[1].Value));
                }
            }

            // Two stylesheets and 43 pictures.
            Assert.Equal(45, resources.Count);
            foreach (var resource in resources)
            {
                var response = await client.GetAsync(resource);
                Assert.True(response.IsSuccessStatusCode, $"{resource} answered {response.StatusCode}");
            }
        }
    }
}
