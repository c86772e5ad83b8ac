// Stand-in for the app's REST backend: start-up, binding (127.0.0.1:5080 unless --urls/ASPNETCORE_URLS say otherwise) and the token check.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace PantheonApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls("http://127.0.0.1:5080");
            }

            var seedPath = builder.Configuration["seed"]
                           ?? Environment.GetEnvironmentVariable("PANTHEON_API_SEED")
                           ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            var store = Store.Load(seedPath);
            // Start options --uiConfiguration:NAME=VALUE (e.g. useExternalRegistration, isPersonalPaymentCardsEnabled) set the seed's UI configuration fields.
            builder.Configuration.GetSection("uiConfiguration").Bind(store.UiConfiguration);
            builder.Services.AddSingleton(store);

            var app = builder.Build();
            var authed = app.MapGroup("").AddEndpointFilter(RequireToken);

            StartRoutes.Map(app);
            AuthRoutes.Map(app);
            TabRoutes.Map(authed);
            OnboardingRoutes.Map(app, authed);
            SearchRoutes.Map(app, authed);
            AccountRoutes.Map(app, authed);
            TeamRoutes.Map(app, authed);
            ProfileRoutes.Map(app, authed);
            app.Run();
        }

        /// <summary>The token a request carries: "Authorization: Bearer x", "X-Authorization: x" or "X-Onboarding-Authorization: x".</summary>
        public static string TokenOf(HttpRequest request)
        {
            foreach (var header in new[] { "Authorization", "X-Authorization", "X-Onboarding-Authorization" })
            {
                string value = request.Headers[header];
                if (!string.IsNullOrWhiteSpace(value))
                {
                    value = value.Trim();
                    return value.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? value.Substring(7).Trim() : value;
                }
            }

            return null;
        }

        public static Session SessionOf(this HttpContext context) => (Session)context.Items[nameof(Session)];

        /// <summary>First non-empty query value among the given names (names are matched without regard to case).</summary>
        public static string Query(this HttpRequest request, params string[] names) =>
            names.Select(n => (string)request.Query[n]).FirstOrDefault(v => !string.IsNullOrEmpty(v));

        public static int QueryInt(this HttpRequest request, int fallback, params string[] names) =>
            int.TryParse(request.Query(names), out var value) ? value : fallback;

        private static async ValueTask<object> RequireToken(EndpointFilterInvocationContext context, EndpointFilterDelegate next)
        {
            var http = context.HttpContext;
            var store = http.RequestServices.GetRequiredService<Store>();
            Session session;
            lock (store)
            {
                session = store.FindSession(TokenOf(http.Request));
            }

            if (session == null)
            {
                // A registration token (POST /Registration/verifyEmail) holds no profile yet, only its e-mail's invitations.
                string email;
                lock (store)
                {
                    store.OnboardingTokens.TryGetValue(TokenOf(http.Request) ?? string.Empty, out email);
                }

                return email == null ? Results.Unauthorized() : http.Request.Path == "/Invitations" ? OnboardingRoutes.InvitationsOf(store, email) : Results.NotFound();
            }

            http.Items[nameof(Session)] = session;
            return await next(context);
        }
    }
}
