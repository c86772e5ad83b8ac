using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.DeepLink;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// Opens the screen a deep link names. The screen id is the link's last path segment (or its
    /// host for the app's own scheme, e.g. com.galronex.hq://M147_MyProfileScreen); the route's
    /// parameters are read from the query string. A link that arrives before the app has started is
    /// kept as <see cref="PendingLink"/> and opened by the startup page. The backend's deep-link
    /// routes name the screens that are tabs (screen id → tab id): those select their tab, the
    /// others are pushed as deep-link pages, whose view model may send a guest to sign in first.
    /// </summary>
    public sealed class DeepLinkingNavigation : IDeepLinkingNavigation
    {
        private readonly INavigationService _navigationService;
        private readonly ILoginService _loginService;
        private readonly IExceptionHandler _exceptionHandler;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        public DeepLinkingNavigation(IDependencyWrapper<DeepLinkingNavigation> dependencyWrapper)
        {
            _navigationService = dependencyWrapper.Get<INavigationService>();
            _loginService = dependencyWrapper.Get<ILoginService>();
            _exceptionHandler = dependencyWrapper.Get<IExceptionHandler>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
        }

        public Uri PendingLink { get; set; }

        public void SetNavigationUri(Uri uri) => PendingLink = uri;

        /// <summary>
        /// Returns false when the link names no known screen or the navigation fails; the pending
        /// link is cleared either way so it is tried once.
        /// </summary>
        public async Task<bool> Navigate(Uri uri, CancellationToken cancellationToken = default)
        {
            if (uri == PendingLink)
            {
                PendingLink = null;
            }

            try
            {
                var query = ParseQuery(uri);
                var route = DeepLinkRouteKeys.Routes
                    .FirstOrDefault(r => string.Equals(r.Key, GetScreenId(uri), StringComparison.OrdinalIgnoreCase)).Value;
                if (route?.Type is null)
                {
                    return false;
                }

                // A route may switch to another screen when the link carries its trigger.
                if (route.AlternativePage is not null && !string.IsNullOrEmpty(route.RequiredAlternativeQueryTrigger)
                    && query.ContainsKey(route.RequiredAlternativeQueryTrigger))
                {
                    route = route.AlternativePage;
                }

                if (route.LogoutRequired)
                {
                    await _loginService.LogoutAsync(cancellationToken);
                }

                var parameters = new NavigationParameters();
                foreach (var name in route.Params ?? new List<string>())
                {
                    if (route.IncludeOnlyUrlInParams)
                    {
                        parameters.Add(name, uri.ToString());
                    }
                    else if (query.TryGetValue(name, out var value))
                    {
                        parameters.Add(name, value);
                    }
                }

                // An auto-login link opens the sign-in page on a fresh authorization address (its PKCE pair goes with the link's exchange).
                if (route.Type == typeof(WebAuthenticationPageViewModel) && parameters.ContainsKey(Keys.UserId))
                {
                    parameters.Add(NavigationConstants.LoginAuthUrl, await _loginService.GetAuthorizationUrl(clearCookies: true));
                }

                var tabId = (await _uiConfigurationRemoteService.GetDeepLinkRoutes(cancellationToken)).Data?.Routes?.SelectMany(r => r)
                    .FirstOrDefault(r => string.Equals(r.Key, GetScreenId(uri), StringComparison.OrdinalIgnoreCase)).Value;
                if (!string.IsNullOrEmpty(tabId))
                {
                    parameters.Add("IsDeepLink", true);
                    return await _navigationService.SelectTab(parameters, tabId);
                }

                return await _navigationService.NavigateAsync(new[] { new NavigationSegment { Model = route.Type, NavigationParameters = parameters, ShouldInitialize = true, IsDeeplink = true } });
            }
            catch (Exception exception)
            {
                _exceptionHandler?.HandleException(exception);
                return false;
            }
        }

        public Task NavigateByViewModelTypeNameAsync(string viewModelName, string tabId, NavigationParameters navParams = null)
            => string.IsNullOrEmpty(tabId)
                ? _navigationService.NavigateAsync(viewModelName, navParams)
                : _navigationService.NavigateOnTabAsync(viewModelName, navParams, tabId);

        private static string GetScreenId(Uri uri)
        {
            var segment = uri.Segments.LastOrDefault()?.Trim('/');
            return string.IsNullOrEmpty(segment) ? uri.Host : segment;
        }

        private static Dictionary<string, string> ParseQuery(Uri uri)
        {
            var query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                query[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
            }

            return query;
        }
    }
}
