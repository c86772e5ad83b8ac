// Part of the host stand-in for the phone: its web view. It loads a WebView's address over HTTP and raises the
// navigation events a phone's web view raises (Navigating for each address, following redirects; Navigated at the end).
// The links of the page it shows can be followed, as a user taps them; a page's refresh to another address is followed at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Host
{
    static class WebBrowser
    {
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = true });
        static readonly ConditionalWeakTable<WebView, string> loaded = new ConditionalWeakTable<WebView, string>();
        static readonly ConditionalWeakTable<WebView, Shown> pages = new ConditionalWeakTable<WebView, Shown>();

        /// <summary>An HTML page a web view shows: its text outside links, and its links (text and address).</summary>
        public sealed record Shown(string Text, List<(string Text, string Url)> Links);

        public static Shown Page(WebView web) => pages.TryGetValue(web, out var page) ? page : null;

        /// <summary>The user taps a link of the page: the web view goes there.</summary>
        public static void Follow(WebView web, string url) => Navigate(web, url, 0);

        /// <summary>Starts loading every web view on these pages whose address changed since it was last loaded.</summary>
        public static void Load(IEnumerable<Page> pages)
        {
            foreach (var web in pages.SelectMany(p => WebViews(p)).ToList()) // a page may change its children while one loads
            {
                var url = (web.Source as UrlWebViewSource)?.Url;
                var captcha = url == null ? Captcha.Page(web) : null;
                url ??= captcha;
                if (string.IsNullOrEmpty(url) || loaded.TryGetValue(web, out var last) && last == url) continue;
                loaded.AddOrUpdate(web, url);
                Navigate(web, url, 0, captcha == null);
            }
        }

        static Shown Read(string html, string url)
        {
            const string anchor = "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>";
            const RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            string Plain(string part) => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(part, "<[^>]*>", " "), "\\s+", " ")).Trim();
            return new Shown(Plain(Regex.Replace(html, anchor, " ", options)),
                Regex.Matches(html, anchor, options).Select(m => (Plain(m.Groups[2].Value), new Uri(new Uri(url), WebUtility.HtmlDecode(m.Groups[1].Value)).ToString())).ToList());
        }

        static IEnumerable<WebView> WebViews(Element e)
        {
            if (e is WebView web) yield return web;
            foreach (var child in ((IElementController)e).LogicalChildren.ToList())
                foreach (var inner in WebViews(child)) yield return inner;
        }

        /// <summary>Asks the page whether to go to url (it may cancel, e.g. on the app's own callback address), then loads it; a page the head
        /// loads itself (the captcha's) is not asked.</summary>
        static void Navigate(WebView web, string url, int redirects, bool ask = true)
        {
            if (Captcha.Invoke(web, url)) return;
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, url);
            if (ask) web.SendNavigating(navigating);
            if (navigating.Cancel) return;
            pages.Remove(web);
            if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase) || redirects > 10)
            {
                web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url, WebNavigationResult.Failure));
                return;
            }

            HostPlatform.Loop.OperationStarted();
            Task.Run(async () =>
            {
                HttpResponseMessage response = null;
                string html = null;
                try
                {
                    response = await http.GetAsync(url);
                    if (response.IsSuccessStatusCode && response.Content.Headers.ContentType?.MediaType == "text/html") html = await response.Content.ReadAsStringAsync();
                }
                catch (HttpRequestException) { }
                HostPlatform.Loop.Post(() =>
                {
                    HostPlatform.Loop.OperationCompleted();
                    if (html != null) pages.AddOrUpdate(web, Read(html, url));
                    var location = response?.Headers.Location;
                    if (response != null && (int)response.StatusCode / 100 == 3 && location != null)
                        Navigate(web, new Uri(new Uri(url), location).ToString(), redirects + 1);
                    else
                        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url,
                            response?.IsSuccessStatusCode == true ? WebNavigationResult.Success : WebNavigationResult.Failure));
                    var refresh = html == null ? null : Regex.Match(html, "<meta\\s+http-equiv=\"refresh\"\\s+content=\"\\d+;\\s*url=([^\"]+)\"", RegexOptions.IgnoreCase);
                    if (refresh?.Success == true) Navigate(web, new Uri(new Uri(url), WebUtility.HtmlDecode(refresh.Groups[1].Value)).ToString(), redirects + 1);
                });
            });
        }
    }
}
