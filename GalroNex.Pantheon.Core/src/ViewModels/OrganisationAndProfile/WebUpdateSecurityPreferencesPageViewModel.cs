/*
 * Hosts a web page for updating security preferences and reacts to where that page navigates.
 * OnNavigatedToAsync takes the page address from a navigation parameter and exposes it as
 * SecurityPreferenceUrl for the web view. NavigatingCommand receives each navigating event and
 * acts only when the URL begins with the configured failure address. It then reads the errorcode
 * query value and either refreshes the login token or navigates back, sometimes with an error
 * toast. CanPreloadDeeplinkData accepts a deep link only when the user is authenticated and the
 * view model is initialized.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    public class WebUpdateSecurityPreferencesPageViewModel: BaseViewModel, IDeepLinkAware
    {
        private readonly ILoginService _LoginService;
        private readonly IAuthService _AuthService;
        private readonly string _UpdatePreferencesFailure;
        private UrlWebViewSource _SecurityPreferenceUrl;
#pragma warning disable S1199 // Nested block of code
        public WebUpdateSecurityPreferencesPageViewModel(
            IBaseService baseService,
            IConfiguration configuration,
            ILoginService loginService,
            IAuthService authService,
            IKeyboardService keyboardService = null): base(baseService, keyboardService)
        {
            _LoginService = loginService;
            _AuthService = authService;
            // The failure prefix is read once here, and every navigating URL is compared against
            // it with StartsWith.
            _UpdatePreferencesFailure = configuration.GetString("WebUpdatePreferencesFailureUrl");
            NavigatingCommand = new CustomAsyncCommand<WebNavigatingEventArgs>(async (d) =>
            {
                // URLs that don't start with the prefix are left alone, so the web view carries on
                // navigating normally.
                if (d.Url.StartsWith(_UpdatePreferencesFailure))
                {
                    Uri uri = new Uri(d.Url);
                    NameValueCollection queryStrings = HttpUtility.ParseQueryString(uri.Query);
                    Dictionary<string, string> queryDic = queryStrings.ToDictionary();

                    // ContainsKey is checked before indexing, so a URL without errorcode falls
                    // through to the else branch instead of throwing.
                    if (queryDic.ContainsKey("errorcode") && queryDic["errorcode"] == "AADB2C90118")
                    {
                        await ResetPasswordAsync();
                    }
                    else
                    {
                        // Any other error code, or none, leads back here; only one specific code
                        // also shows a retry toast after leaving.
                        await NavigationService.NavigateBackAsync();
                        if (queryDic.ContainsKey("errorcode") && queryDic["errorcode"] == "AADB2C90091")
                        {
                            ToastService.Error(null, Translator["Error_PleaseTryAgain"]);
                        }
                    }
                }
            });
        }
#pragma warning restore S1199 // Nested block of code

        #region Public Properties

        public UrlWebViewSource SecurityPreferenceUrl
        {
            get => _SecurityPreferenceUrl;
            set => SetProperty(ref _SecurityPreferenceUrl, value);
        }

        #endregion

        #region Commands

        public IAsyncCommand<WebNavigatingEventArgs> NavigatingCommand { get; }

        #endregion

        #region Context Methods

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            if (navigationParameters.TryGetValue("WebUpdateSecurityPreferenceUrl", out string tempUrl))
            {
                if (!string.IsNullOrWhiteSpace(tempUrl))
                {
                    // A missing, empty or whitespace-only URL leaves the current source unchanged.
                    SecurityPreferenceUrl = new UrlWebViewSource { Url = tempUrl };
                }
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        private async Task ResetPasswordAsync()
        {
            ShowLoader();

            // When the refresh fails, nothing is navigated or shown, but the loader is still
            // hidden below.
            var refreshTokenSucceded = await _LoginService.TryRefreshTokenOrLogOut(true);

            if (refreshTokenSucceded)
            {
                // The previous page is dropped from the stack before navigating back, and
                // UpdateProfile is passed as true.
                NavigationService.RemovePreviousFromStack();
                await NavigationService.NavigateBackAsync(new NavigationParameters { { "UpdateProfile", true } });
                ToastService.Success(null, Translator["Success_UserPreferencesUpdate"]);
            }

            HideLoader();
        }

        #endregion

        #region Interface Methods

        public Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            // Both conditions must hold; otherwise an error toast is shown and the link is refused
            // with false.
            if (_AuthService.IsAuthenticated && Initialized)
            {
                return Task.FromResult(true);
            }

            ToastService.Error(null, Translator["Error_PleaseTryAgain"]);
            return Task.FromResult(false);
        }

        #endregion
    }
}
