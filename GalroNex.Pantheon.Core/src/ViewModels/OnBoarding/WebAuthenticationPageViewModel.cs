/*
 * Drives an embedded web view through login, registration, passwordless and auto-login pages and
 * reacts to where that page navigates. On arrival, navigation parameters choose the first URL to
 * load (a direct auth URL, a callback, a logout URL or an auto-login code) and whether the page
 * acts as login or registration. The web view's navigating and navigated events call
 * OnWebNavigationStartedAsync and OnWebNavigationFinishedAsync. These match each URL path against
 * known callback endings and then cancel the navigation, swap AuthUrl, open the mail app, replace
 * the main page, or pass the URL to the login or registration service. The flags _isAutoLogin,
 * _isManualUrlSet and _isEmailLoginFlow are shared by these handlers, and while any of them is set
 * HideLoader does nothing. Service completion callbacks queue their UI work on the main thread.
 */
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class WebAuthenticationPageViewModel : BaseViewModel
    {
        private readonly ILoginService _loginService;
        private readonly IAuthCoordinator _authCoordinator;
        private readonly IOpenEmailAppService _openEmailAppService;
        private readonly IConfiguration _configuration;
        private readonly ITelemetryService _telemetryService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly IRegistrationService _registrationService;
        private readonly IProfileCoordinator _profileNavigationCoordinator;
        private readonly IAppInfo _appInfo;

        
        private Xamarin.Forms.UrlWebViewSource _authUrl;
        /// <summary>
        /// Set when a navigation callback with a query is cancelled or when a passwordless restart
        /// swaps the URL. It is cleared when a login or registration handler gives up or a return
        /// URL is loaded. While it is false, every finished navigation counts as unhandled and
        /// clears the loader.
        /// </summary>
        private bool _isManualUrlSet;
        /// <summary>
        /// One-shot marker: the first intercepted login callback, or a navigation callback with no
        /// query, consumes it in TryStartPasswordlessLoginAsync.
        /// </summary>
        private bool _isAutoLogin;
        /// <summary>
        /// Set only for an email sign-in auto-login, and reset on every finished navigation so the
        /// loader can be hidden again.
        /// </summary>
        private bool _isEmailLoginFlow;
        /// <summary>
        /// Only read when a finished navigation decides whether to record email login telemetry.
        /// </summary>
        private bool _isRestartRequested;
        private bool _handleCallbackUrl;
        private string _callbackUrl;
        private string _customUserAgent;

        /// <summary>
        /// Chooses between the login and registration handlers and the page title. Navigation
        /// parameters and URL markers can change it later.
        /// </summary>
        private PageType _currentPageType = PageType.Login;

        public WebAuthenticationPageViewModel(IBaseService baseService, IDependencyWrapper<WebAuthenticationPageViewModel> dependencyWrapper) : base(baseService)
        {
            _loginService = dependencyWrapper.Get<ILoginService>();
            _authCoordinator = dependencyWrapper.Get<IAuthCoordinator>();
            _openEmailAppService = dependencyWrapper.Get<IOpenEmailAppService>();
            _configuration = dependencyWrapper.Get<IConfiguration>();
            _telemetryService = dependencyWrapper.Get<ITelemetryService>();
            _registrationService = dependencyWrapper.Get<IRegistrationService>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
            _profileNavigationCoordinator = dependencyWrapper.Get<IProfileCoordinator>();
            _appInfo = dependencyWrapper.Get<IAppInfo>();
            
            StartedWebNavigationCommand = new CustomAsyncCommand<WebNavigatingEventArgs>(OnWebNavigationStartedAsync);
            FinishedWebNavigationCommand = new CustomAsyncCommand<WebNavigatedEventArgs>(OnWebNavigationFinishedAsync);
            // Runs only when external registration is enabled and the argument is a non-blank
            // string (see CanOpenEmailConfirmationAction).
            UrlChangedCommand = new AsyncCommand<string>(OnUrlChangedAsync, CanOpenEmailConfirmationAction);
        }

        public bool PasswordlessLogin { get; private set; }

        public UrlWebViewSource AuthUrl
        {
            get => _authUrl;
            set => SetProperty(ref _authUrl, value);
        }

        public string CallbackUrl
        {
            get => _callbackUrl;
            set => SetProperty(ref _callbackUrl, value);
        }

        public bool HandleCallbackUrl
        {
            get => _handleCallbackUrl;
            set => SetProperty(ref _handleCallbackUrl, value);
        }

        public string CustomUserAgent
        {
            get => _customUserAgent;
            set => SetProperty(ref _customUserAgent, value);
        }

        public IAsyncCommand<WebNavigatingEventArgs> StartedWebNavigationCommand { get; private set; }

        public IAsyncCommand<WebNavigatedEventArgs> FinishedWebNavigationCommand { get; private set; }

        public IAsyncCommand<string> UrlChangedCommand { get; private set; }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            PasswordlessLogin = _uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration;
            // The app name is used as the user agent only with external registration; otherwise it
            // stays null.
            CustomUserAgent = _uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration ? _appInfo.Name : null;

            navigationParameters.TryGetValue(NavigationConstants.IsRestart, out _isRestartRequested);

            if (navigationParameters.TryGetValue(NavigationConstants.LoginAuthUrl, out string authUrl))
            {
                // This value is what the later UserId check tests, since it is set synchronously
                // here.
                AuthUrl = new UrlWebViewSource { Url = authUrl };
            }

            if (navigationParameters.TryGetValue(WebAuthenticationParameterConstants.CallbackUrl, out string callbackUrl))
            {
                // The web view is told to watch for the navigation-callback ending, while the URL
                // passed in is loaded as a passwordless page.
                HandleCallbackUrl = true;
                CallbackUrl = WebAuthenticationConstants.NavigationCallback;

                LoadPasswordlessLoginUrl(callbackUrl);
            }

            if (navigationParameters.TryGetValue(NavigationConstants.IsRegistrationLogin, out bool isRegisterLogin) && isRegisterLogin)
            {
                _currentPageType = PageType.Register;
            }

            Title = _currentPageType == PageType.Login
                ? Translator[LocalizationConstants.Auth.AuthPageTitle]
                : Translator[LocalizationConstants.Registration.RegistrationPageTitle];

            // The logout URL is built by plain concatenation, so the configured value must end
            // exactly where the logout type is appended.
            if (navigationParameters.TryGetValue(NavigationConstants.LogoutType, out string logoutType) && !string.IsNullOrEmpty(logoutType))
            {
                string logoutUrl = _configuration.GetString(ConfigurationConstants.LogoutUrl);

                LoadPasswordlessLoginUrl($"{logoutUrl}{logoutType}");
            }

            // An auto-login code only proceeds when an auth URL came with it. Otherwise the page
            // is left and a connection error is shown.
            if (navigationParameters.TryGetValue(NavigationConstants.UserId, out string userId))
            {
                if (AuthUrl is not null)
                {
                    await TryContinueAutoLoginAsync(userId);

                    return;
                }

                HideLoader();

                await NavigationService.NavigateBackAsync();

                ToastService.Error(null, Translator[LocalizationConstants.Auth.FailedToConnectToService]);
            }
        }

        /// <summary>
        /// Suppressed while any flow flag is set, so callers clear those flags before calling this
        /// when the loader must really go.
        /// </summary>
        public override void HideLoader(bool useParentLoader = false)
        {
            if (_isAutoLogin || _isManualUrlSet || _isEmailLoginFlow)
            {
                return;
            }

            base.HideLoader(useParentLoader);
        }

        /// <summary>
        /// Runs after registration succeeds and replaces the root with country setup, marked as a
        /// registration login. The auth-code-flow flag is forwarded only when a pending user flow
        /// carries it as true.
        /// </summary>
        private async Task OnPageLoadedAsync()
        {
            ShowLoader(false);

            var navigationParameters = new NavigationParameters
            {
                [NavigationConstants.IsRegistrationLogin] = true
            };

            if (_authCoordinator.UserFlowState is not null && TryGetIsAuthCodeFlow(out bool isAuthCodeFlow))
            {
                navigationParameters.Add(NavigationConstants.IsAuthCodeFlow, isAuthCodeFlow);
            }

            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, SetupProfileCountryPageViewModel>(navigationParameters);

            HideLoader();
        }

        private Task OnUrlChangedAsync(string url)
        {
            // The URL is decoded before matching so that encoded flow markers are still found. A
            // URL with neither marker leaves the page type and title unchanged.
            var decodeUrl = HttpUtility.UrlDecode(url);
            
            if (decodeUrl.Contains(LocalizationConstants.Registration.EmailLoginFlow, StringComparison.OrdinalIgnoreCase))
            {
                _currentPageType = PageType.Login;
                
                Title = Translator[LocalizationConstants.Auth.AuthPageTitle];
            }
            else if (decodeUrl.Contains(LocalizationConstants.Registration.StaffLoginFlow, StringComparison.OrdinalIgnoreCase))
            {
                _currentPageType = PageType.Register;
                
                Title = Translator[LocalizationConstants.Registration.RegistrationPageTitle];
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Exchanges an auto-login code for a URL. An email sign-in sets the email flag, and any
        /// other result sets the auto-login flag. Both flags keep the loader visible until the page
        /// finishes.
        /// </summary>
        private async Task TryContinueAutoLoginAsync(string code)
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(() => ShowLoader(false));

            (string url, bool isEmailSignInRequest) = await _loginService.GetAutoLoginUrl(code);

            DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
            {
                if (!string.IsNullOrEmpty(url))
                {
                    _isAutoLogin = !isEmailSignInRequest;
                    _isEmailLoginFlow = isEmailSignInRequest;
                    AuthUrl = new UrlWebViewSource { Url = url };
                    OnPropertyChanged(nameof(AuthUrl));

                    return;
                }

                // An empty URL means the exchange failed: go back and report a connection error.
                await NavigationService.NavigateBackAsync();

                HideLoader();

                ToastService.Error(null, Translator[LocalizationConstants.Auth.FailedToConnectToService]);
            });
        }

        /// <summary>
        /// Loads a URL in passwordless mode. The flags are set so that the next login or navigation
        /// callback is intercepted once by TryStartPasswordlessLoginAsync. The UI changes are
        /// queued, but the telemetry below is sent immediately.
        /// </summary>
        private void LoadPasswordlessLoginUrl(string url)
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                if (!_uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration)
                {
                    ShowLoader(false);
                }

                PasswordlessLogin = true;
                _isAutoLogin = true;
                _isEmailLoginFlow = false;
                AuthUrl = new UrlWebViewSource { Url = url };
                OnPropertyChanged(nameof(AuthUrl));
            });

            _telemetryService.TrackTraceEvent(TelemetryConstants.PasswordlessLoginStarted);
        }

        private async Task TryHandleLoginCallbackUrlAsync(Uri url, bool usePin)
        {
            // The login service is consulted only with external registration or outside
            // auto-login. For example, with external registration off, _isAutoLogin true and
            // usePin false, nothing happens here at all.
            bool shouldManageLoading = _uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration || !_isAutoLogin;

            // Either a pin call, or a service that could not continue the login, resets the manual
            // flag and hides the loader.
            if (usePin || (shouldManageLoading && !await _loginService.TryContinueLoginAsync(url, OnLoginCallbackCompleted, OnPasswordRecoveryRequested, OnFailedToConnectAsync, () => ShowLoader(false))))
            {
                _isManualUrlSet = false;

                HideLoader();
            }
        }

        private async Task TryHandleRegistrationCallbackUrlAsync(Uri url, bool skipDoppler)
        {
            // A pin call, passed in as skipDoppler, or a failed registration continuation resets
            // the manual flag and hides the loader.
            if (skipDoppler || !await _registrationService.TryContinueRegistrationAsync(url, OnRegistrationCallbackCompleted, OnFailedToConnectAsync, () => ShowLoader(false)))
            {
                _isManualUrlSet = false;

                HideLoader();
            }
        }

        private Task OnWebNavigationFinishedAsync(WebNavigatedEventArgs e)
        {
            var url = new Uri(e.Url);
            var leftPart = url.GetLeftPart(UriPartial.Path);

            // Cleared first so that the HideLoader call queued below is not blocked by the email
            // flow.
            _isEmailLoginFlow = false;

            // Reached for the finished-loading page, or for any page while no manual URL is set.
            // With a manual URL on another page, the loader stays visible.
            if (leftPart.EndsWith(WebAuthenticationConstants.WebpageFinishedLoading, StringComparison.OrdinalIgnoreCase) || !_isManualUrlSet)
            {
                var query = HttpUtility.ParseQueryString(url.Query);
                var login = query.Get(HttpConstants.LoginQueryStringKey);

                // Email login results are recorded only for an auto-login that followed a restart
                // request, based on the login query value.
                if (_isAutoLogin && _isRestartRequested)
                {
                    if (login == HttpConstants.GoodLogin) _telemetryService.TrackTraceEvent(TelemetryConstants.EmailSuccessfulLoginSubmit);
                    else if (login == HttpConstants.BadLogin) _telemetryService.TrackTraceEvent(TelemetryConstants.EmailFailedLoginSubmit);
                }

                DeviceExtensions.InvokeOnMainThreadAndForget(OnFailedToHandleCallbackUrl);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// The checks run in a fixed order: login callback, navigation callback, Doppler callback,
        /// main-page shortcut, then login or registration continuation. The earlier checks return
        /// early only when they fully handle the URL.
        /// </summary>
        private async Task OnWebNavigationStartedAsync(WebNavigatingEventArgs e)
        {
            var url = new Uri(e.Url);
            var leftPart = url.GetLeftPart(UriPartial.Path);

            // A login callback restarts the flow as passwordless only when auto-login is pending.
            // Otherwise it falls through to the later checks.
            if (leftPart.EndsWith(WebAuthenticationConstants.LoginCallbackUrl, StringComparison.OrdinalIgnoreCase))
            {
                if (await TryStartPasswordlessLoginAsync(e))
                {
                    return;
                }
            }

            if (leftPart.EndsWith(WebAuthenticationConstants.NavigationCallback, StringComparison.OrdinalIgnoreCase))
            {
                HandleCallbackUrl = false;

                var parameters = HttpUtility.ParseQueryString(url.Query).ToDictionary();

                // A navigation callback with no query is treated as the passwordless trigger. A
                // callback with a query is cancelled, marked manual, and falls through so the
                // login or registration service still receives it.
                if (!parameters.Any())
                {
                    if (await TryStartPasswordlessLoginAsync(e))
                    {
                        return;
                    }
                }
                else
                {
                    if (parameters.ContainsKey(NavigationConstants.PinVerification))
                    {
                        ToastService.Error(null, Translator[LocalizationConstants.Auth.WrongSecurityPinCode]);
                    }

                    e.Cancel = true;

                    _isManualUrlSet = true;
                }
            }

            if (leftPart.EndsWith(WebAuthenticationConstants.DopplerCallbackUrl, StringComparison.OrdinalIgnoreCase))
            {
                // The Doppler callback is never shown. Instead the mail app opens with a message
                // that has the email interpolated, and the email may be null if the query lacks
                // it.
                e.Cancel = true;

                var parameters = HttpUtility.ParseQueryString(url.Query).ToDictionary();
                parameters.TryGetValue(WebAuthenticationConstants.Email, out string email);

                _openEmailAppService.OpenMail(Translator[LocalizationConstants.Registration.OpenEmailApp].Interpolate(new Dictionary<string, string> { [WebAuthenticationConstants.EmailPlaceholder] = email }));

                return;
            }

            if (await TryStartLoginCallbackNavigationAsync(leftPart))
            {
                return;
            }

            await TryContinueLoginAsync(url, leftPart);
        }

        private async Task TryContinueLoginAsync(Uri url, string leftPart)
        {
            // The loader is shown here only without external registration, because external
            // registration manages loading through the service callbacks.
            if (!_uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration)
            {
                ShowLoader(false);
            }

            if (_currentPageType == PageType.Login)
            {
                // IsLoginPinCall is true for any non-navigation-callback URL under external
                // registration. Such URLs skip the service and only reset the loader.
                await TryHandleLoginCallbackUrlAsync(url, IsLoginPinCall(leftPart));
            }
            else
            {
                await TryHandleRegistrationCallbackUrlAsync(url, IsLoginPinCall(leftPart));
            }
        }

        private async Task<bool> TryStartLoginCallbackNavigationAsync(string leftPart)
        {
            // A jump straight to the authorized main page needs four conditions: no manual URL,
            // external registration, a path under the configured login URL, and a path that is not
            // the navigation callback.
            bool shouldNavigateToMainPage = !_isManualUrlSet
                                            && _uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration
                                            && leftPart.StartsWith(_configuration.GetString(ConfigurationConstants.LoginUrl), StringComparison.OrdinalIgnoreCase)
                                            && !leftPart.EndsWith(WebAuthenticationConstants.NavigationCallback, StringComparison.OrdinalIgnoreCase);

            if (shouldNavigateToMainPage)
            {
                await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces the current navigation with a fresh authorization URL, at most once per
        /// auto-login. When it returns false after a failure, e.Cancel stays set while the caller
        /// continues its remaining checks.
        /// </summary>
        private async Task<bool> TryStartPasswordlessLoginAsync(WebNavigatingEventArgs e)
        {
            if (_isAutoLogin)
            {
                ShowLoader(false);

                e.Cancel = true;

                _isAutoLogin = false;
                _isManualUrlSet = true;

                string authorizationUrl = await _loginService.GetAuthorizationUrl(false);

                if (!string.IsNullOrEmpty(authorizationUrl))
                {
                    AuthUrl = new UrlWebViewSource { Url = authorizationUrl };
                    OnPropertyChanged(nameof(AuthUrl));

                    return true;
                }

                HideLoader();

                await NavigationService.NavigateBackAsync();

                ToastService.Error(null, Translator[LocalizationConstants.Auth.WrongSecurityPinCode]);

                return false;
            }

            return false;
        }

        private void OnFailedToHandleCallbackUrl()
        {
            // Cleared before HideLoader so that this flag alone no longer blocks hiding.
            _isAutoLogin = false;

            HideLoader();
        }

        /// <summary>
        /// CanExecute for UrlChangedCommand; non-string or blank arguments disable it.
        /// </summary>
        private bool CanOpenEmailConfirmationAction(object url)
            => _uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration && url is string emailUrl && !string.IsNullOrWhiteSpace(emailUrl);

        private void OnLoginCallbackCompleted(bool isLoginSucceeded, string returnUrl)
        {
            // The submit type is captured before PasswordlessLogin is reset at the end, so the
            // queued success work still reports the right type.
            LoginSubmitType loginSubmitType = PasswordlessLogin ? LoginSubmitType.Passwordless : LoginSubmitType.UserNamePassword;

            if (isLoginSucceeded)
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
                {
                    ShowLoader(false);

                    AnalyticsService.LoginSuccessTelemetry(loginSubmitType);

                    // A pending user flow takes priority over the normal main or complete-profile
                    // navigation.
                    if (_authCoordinator.UserFlowState is not null)
                    {
                        _authCoordinator.ResumeUserFlow(_authCoordinator.UserFlowState);

                        return;
                    }

                    await _profileNavigationCoordinator.NavigateToMainOrCompleteProfilePage(CancellationToken.None);

                    HideLoader();
                });
            }
            else if (!string.IsNullOrEmpty(returnUrl))
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    _isManualUrlSet = false;
                    HideLoader();
                    CustomUserAgent = null;
                    AuthUrl = new UrlWebViewSource { Url = returnUrl };
                });
            }

            // This runs synchronously, before the main-thread work queued above.
            PasswordlessLogin = false;
        }

        /// <summary>
        /// Requested by the login service; it opens password recovery and re-raises AuthUrl for the
        /// web view.
        /// </summary>
        private void OnPasswordRecoveryRequested()
        {
            HideLoader();

            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                NavigationService.NavigateAsync<PasswordRecoveryPageViewModel>();
                OnPropertyChanged(nameof(AuthUrl));
            });
        }

        /// <summary>
        /// Only success acts here. Failures are handled through the boolean the registration
        /// service returns.
        /// </summary>
        private void OnRegistrationCallbackCompleted(bool isRegistrationSucceeded)
        {
            if (isRegistrationSucceeded)
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(OnPageLoadedAsync);
            }
        }

        /// <summary>
        /// Shared connection-failure path for the login and registration services: it hides the
        /// loader, goes back, and shows an error toast.
        /// </summary>
        private async Task OnFailedToConnectAsync()
        {
            HideLoader();

            await NavigationService.NavigateBackAsync();

            ToastService.Error(null, Translator[LocalizationConstants.Auth.FailedToConnectToService]);
        }

        /// <summary>
        /// Precondition: UserFlowState is non-null. The method reads only the last navigation
        /// segment and returns true only when that segment's IsAuthCodeFlow parameter exists and is
        /// true.
        /// </summary>
        private bool TryGetIsAuthCodeFlow(out bool isAuthCodeFlow)
        {
            isAuthCodeFlow = false;
            var steps = _authCoordinator.UserFlowState.NavigationSegments;

            return steps is not null
                   && !steps.IsNullOrEmpty() 
                   && steps.LastOrDefault()?.NavigationParameters?.TryGetValue(NavigationConstants.IsAuthCodeFlow, out isAuthCodeFlow) is true
                   && isAuthCodeFlow;
        }

        private bool IsLoginPinCall(string leftPart)
            => _uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration && !leftPart.EndsWith(WebAuthenticationConstants.NavigationCallback, StringComparison.OrdinalIgnoreCase);
     
        /// <summary>
        /// Login routes callbacks to the login service, Register routes them to the registration
        /// service, and each sets its own page title.
        /// </summary>
        private enum PageType
        {
            Login,
            Register
        }
    }
}
