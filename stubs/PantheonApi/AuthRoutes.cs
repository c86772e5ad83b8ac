// Stand-in for the app's REST backend: sign-in (login and external registration URLs, a plain identity page that approves the seeded user or shows its sign-in page,
// PKCE code exchange), token refresh, sign-out and the test switch of the UI configuration's modes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Configuration;

namespace PantheonApi
{
    public static class AuthRoutes
    {
        private static readonly TimeSpan CodeLifetime = TimeSpan.FromMinutes(5);

        public static void Map(WebApplication app)
        {
            // IOnBoardingApi.GetLoginUrl: [Query] LoginAuthParamsDto (callback_url, redirect_url, login_hint, State, CodeChallenge, CodeChallengeMethod ...).
            // IOnBoardingApi.GetRegistrationExternalUrl (external registration on): [Query] RegistrationParamsRequestDto, the same fields; the identity page goes on as for a sign-in.
            app.MapGet("/login", (HttpRequest request, Store store) => StartLogin(request, store, "loginUrl"));
            app.MapGet("/Registration/external-url", (HttpRequest request, Store store) =>
                store.UiConfiguration.UseExternalRegistration ? StartLogin(request, store, "registrationUrl") : Results.NotFound());

            IResult StartLogin(HttpRequest request, Store store, string urlName)
            {
                var login = new LoginRequest
                {
                    Id = Store.NewId(),
                    // In external-registration mode the identity page sends the sign-in back to the app's callback address, the one that mode reads the code from.
                    RedirectUrl = store.UiConfiguration.UseExternalRegistration ? request.Query("callback_url", "CallbackUrl", "redirect_url", "RedirectUrl") : request.Query("redirect_url", "RedirectUrl", "callback_url", "CallbackUrl"),
                    State = request.Query("state"),
                    CodeChallenge = request.Query("code_challenge", "CodeChallenge"),
                    CodeChallengeMethod = request.Query("code_challenge_method", "CodeChallengeMethod") ?? "S256",
                    LoginHint = request.Query("login_hint", "LoginHint"),
                    Language = request.Query("language"),
                    Registration = urlName == "registrationUrl"
                };
                if (string.IsNullOrEmpty(login.RedirectUrl) || string.IsNullOrEmpty(login.CodeChallenge))
                {
                    return Results.BadRequest(new { error = "redirect_url and code_challenge are required" });
                }

                lock (store)
                {
                    login.ShowSignInPage = store.SignInPagesQueued > 0;
                    store.SignInPagesQueued = Math.Max(store.SignInPagesQueued - 1, 0);
                    store.LoginRequests[login.Id] = login;
                }

                return Results.Json(new Dictionary<string, string> { [urlName] = BaseUrl(request) + "/identity/authorize?request=" + login.Id });
            }

            // The identity page: approves the user named by login_hint, else the first seeded user, and sends the browser back with code and state.
            // With no such user (a deleted profile), or for a sign-in started when a test asked for it, it shows its sign-in page instead: a link that approves the user
            // and "Forgot password?", which leads to the web site's home path (the app's Page_Home setting, which the app takes for that choice).
            app.MapGet("/identity/authorize", (HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    var id = request.Query("request") ?? string.Empty;
                    if (!store.LoginRequests.TryGetValue(id, out var login))
                    {
                        return Results.BadRequest(new { error = "unknown or used login request" });
                    }

                    var user = store.Users.FirstOrDefault(u => string.Equals(u.Email, login.LoginHint, StringComparison.OrdinalIgnoreCase)) ?? store.Users.FirstOrDefault();
                    if (user == null || request.Query("approve") == null && login.ShowSignInPage)
                    {
                        var approve = user == null ? "<p>No account was found.</p>" : "<a href=\"/identity/authorize?request=" + id + "&approve=1\">Sign in as " + WebUtility.HtmlEncode(user.Email) + "</a>";
                        return Results.Content("<html><body><h1>Sign in</h1>" + approve + "<a href=\"/home/forgot-password\">Forgot password?</a></body></html>", "text/html");
                    }

                    store.LoginRequests.Remove(id);
                    if (login.Registration)
                    {
                        // An external registration signs up a new user, who has no profile country yet.
                        user = new User { Id = Store.NextNumberedId("prf-", store.Users.Select(u => u.Id), 5001), FirstName = "New", LastName = "Member", Locale = login.Language };
                        user.Email = "member-" + user.Id + "@example.com";
                        store.Users.Add(user);
                    }

                    var code = new AuthCode
                    {
                        Code = Store.NewId(),
                        UserId = user.Id,
                        CodeChallenge = login.CodeChallenge,
                        CodeChallengeMethod = login.CodeChallengeMethod,
                        Language = login.Language,
                        ExpiresUtc = DateTime.UtcNow + CodeLifetime
                    };
                    store.Codes[code.Code] = code;

                    var location = QueryHelpers.AddQueryString(login.RedirectUrl, "code", code.Code);
                    if (login.State != null)
                    {
                        location = QueryHelpers.AddQueryString(location, "state", login.State);
                    }

                    return Results.Redirect(location);
                }
            });

            // Test-only: the next `count` sign-ins the app starts (default 1; not a mailed link's) show the identity page's sign-in page instead of approving at once.
            app.MapPost("/test/identity/sign-in-page-next", (HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    store.SignInPagesQueued += Math.Max(request.QueryInt(1, "count"), 1);
                    return Results.Json(new { signInPagesQueued = store.SignInPagesQueued });
                }
            });

            // Test-only: sets UI configuration fields from the query (?useExternalRegistration=true&isPersonalPaymentCardsEnabled=true ...), as the start options
            // --uiConfiguration:NAME=VALUE do; the app reads them when it starts.
            app.MapPost("/test/ui-configuration", (HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    new ConfigurationBuilder().AddInMemoryCollection(request.Query.Select(q => KeyValuePair.Create(q.Key, (string)q.Value))).Build().Bind(store.UiConfiguration);
                    return Results.Json(store.UiConfiguration);
                }
            });

            // IOnBoardingApi.CreateTokenByAuthorizationCode: form-urlencoded CreateTokenByCodeRequestDto (code, code_verifier, redirect_url, PreferredContactId, IsEmployee).
            app.MapPost("/login/token/byAuthorizationCode", async (HttpRequest request, Store store) =>
            {
                if (!request.HasFormContentType)
                {
                    return Results.BadRequest(new { error = "form body expected" });
                }

                var form = await request.ReadFormAsync();
                string codeValue = form["code"];
                string verifier = form["code_verifier"];
                lock (store)
                {
                    if (string.IsNullOrEmpty(codeValue) || !store.Codes.Remove(codeValue, out var code) || code.ExpiresUtc <= DateTime.UtcNow)
                    {
                        return Results.BadRequest(new { error = "invalid_grant" });
                    }

                    // A "Plain" challenge may be the verifier itself; the app's external registration sends its S256 challenge under that name.
                    var plain = string.Equals(code.CodeChallengeMethod, "Plain", StringComparison.OrdinalIgnoreCase) || code.CodeChallengeMethod == "0";
                    var expected = string.IsNullOrEmpty(verifier) ? null : Store.S256(verifier);
                    if (expected != code.CodeChallenge && !(plain && verifier == code.CodeChallenge))
                    {
                        return Results.BadRequest(new { error = "invalid_grant", error_description = "code_verifier does not match code_challenge" });
                    }

                    var user = store.User(code.UserId);
                    var token = store.StartSession(user);
                    store.Sessions[token.SessionId].Locale = code.Language ?? user.Locale;
                    return Results.Json(Shapes.TokenResponse(store, token));
                }
            });

            // IOnBoardingApi.RefreshToken and ILoginApi.RefreshToken (.2, the one AuthService calls): the current token (header) buys a new one in the same session;
            // an expired token still may.
            app.MapPost("/Registration/refresh-token", RefreshToken);
            app.MapPut("/login/token/refresh", RefreshToken);

            IResult RefreshToken(HttpRequest request, Store store)
            {
                lock (store)
                {
                    var session = store.FindSession(Program.TokenOf(request), allowExpired: true);
                    if (session == null)
                    {
                        return Results.Unauthorized();
                    }

                    return Results.Json(Shapes.TokenResponse(store, store.IssueToken(session)));
                }
            }

            // ILogoutApi: GET /logout?CallbackUrl&RedirectUrl with the token in X-Authorization (ILogoutApi.LiteralRoute.cs) or as accessToken (ILogoutApi.cs) → LogoutDto.
            app.MapGet("/logout", (HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    var session = store.FindSession(Program.TokenOf(request) ?? request.Query("accessToken"), allowExpired: true);
                    if (session == null)
                    {
                        return Results.Unauthorized();
                    }

                    var id = Store.NewId();
                    store.PendingLogouts[id] = session.Id;
                    return Results.Json(new { logoutUrl = BaseUrl(request) + "/identity/logout?id=" + id });
                }
            });

            // The logout page the app then calls: ends the session and all its tokens, answers 200.
            app.MapGet("/identity/logout", (HttpRequest request, Store store) =>
            {
                lock (store)
                {
                    if (!store.PendingLogouts.Remove(request.Query("id") ?? string.Empty, out var sessionId))
                    {
                        return Results.BadRequest(new { error = "unknown or used logout id" });
                    }

                    store.EndSession(store.Sessions[sessionId]);
                    return Results.Text("Signed out.");
                }
            });
        }

        private static string BaseUrl(HttpRequest request) => request.Scheme + "://" + request.Host + request.PathBase;
    }
}
