// Stand-in for the app's REST backend: what the app loads at start, signed in or not (languages, translations, UI configuration, version, captcha and map providers).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace PantheonApi
{
    public static class StartRoutes
    {
        public static void Map(WebApplication app)
        {
            // IOnBoardingApi.GetLanguages: the app caches the list for the response's max-age.
            app.MapGet("/Languages", (HttpContext http, Store store) =>
            {
                lock (store)
                {
                    SetMaxAge(http, store);
                    return Results.Json(store.Languages.Select(Shapes.Language).ToList());
                }
            });

            // ITranslationApi.GetTranslations: one text set per language (a neutral "fr" finds "fr-FR"); the tag is not split further.
            app.MapGet("/Translations/{translationTag}/{language}", (string translationTag, string language, HttpContext http, Store store) =>
            {
                lock (store)
                {
                    var key = store.Translations.Keys.FirstOrDefault(k => string.Equals(k, language, StringComparison.OrdinalIgnoreCase))
                              ?? store.Translations.Keys.FirstOrDefault(k => string.Equals(k.Split('-')[0], language.Split('-')[0], StringComparison.OrdinalIgnoreCase));
                    if (key == null)
                    {
                        return Results.NotFound();
                    }

                    SetMaxAge(http, store);
                    return Results.Json(store.Translations[key]);
                }
            });

            app.MapGet("/UiConfiguration/shared", (Store store) =>
            {
                lock (store)
                {
                    return Results.Json(store.UiConfiguration);
                }
            });

            // DeepLinkDto: the deep-link screens that are tabs, each as screen id → the tab's id (TabNavigationKeys).
            app.MapGet("/UiConfiguration/deepLinkRoutes", () => Results.Json(new
            {
                routes = new[]
                {
                    new Dictionary<string, string> { ["M39_HomeScreen"] = "HOME" }, new Dictionary<string, string> { ["M47_SearchHomeScreen"] = "SEARCH" },
                    new Dictionary<string, string> { ["M133_TeamMembersScreen"] = "TEAM" }, new Dictionary<string, string> { ["M73_AccountMenuScreen"] = "ACCOUNT" },
                    new Dictionary<string, string> { ["M146_MyQuickAccessScreen"] = "QUICKACCESS" },
                },
                @params = Array.Empty<Dictionary<string, string>>(),
            }));

            // IMobileVersioningApi (.2 route): true when the version in the app's User-Agent ("Name/1.2.3 (...)") is at least the supported one.
            app.MapGet("/MobileVersioning/get-supported-version", (HttpRequest request, Store store) =>
            {
                string agent = request.Headers.UserAgent;
                var product = (agent ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? string.Empty;
                var slash = product.IndexOf('/');
                lock (store)
                {
                    var supported = !(slash >= 0
                                      && Version.TryParse(product.Substring(slash + 1), out var version)
                                      && Version.TryParse(store.MobileVersioning.MinimumSupportedVersion, out var minimum)
                                      && version < minimum);
                    return Results.Json(supported);
                }
            });

            // ICaptchaApi: /security/captchaProvider in one copy, /captcha in the other; the body is the provider name.
            IResult Captcha(Store store)
            {
                lock (store)
                {
                    return Results.Json(store.CaptchaProvider);
                }
            }

            app.MapGet("/security/captchaProvider", Captcha);

            // The captcha page the Android head loads from its assets for the provider (GoogleRecaptchaDroid.html, HCaptchaDroid.html), as a plain
            // stand-in: its link calls the head's bridge (jsBridge.invokeAction) with a solved token, which /Registration/status accepts.
            app.MapGet("/Captcha/{page}", (string page) => Results.Content(
                "<html><body><p>Captcha stand-in (" + page + ")</p><a href=\"jsbridge:invokeAction?%7B%22token%22%3A%22captcha-solved%22%7D\">I am not a robot</a></body></html>",
                "text/html"));
            app.MapGet("/captcha", Captcha);

            // IMapsApi (.2 route). Called before sign-in too, so no token is asked for.
            app.MapGet("/maps/mapProvider", (HttpContext http, Store store) =>
            {
                lock (store)
                {
                    return Results.Json(new
                    {
                        countryName = store.MapProvider.CountryName,
                        provider = store.MapProvider.Provider,
                        ipAddress = http.Connection.RemoteIpAddress?.ToString()
                    });
                }
            });
        }

        private static void SetMaxAge(HttpContext http, Store store) =>
            http.Response.Headers.CacheControl = "public, max-age=" + store.CacheMaxAgeSeconds;
    }
}
