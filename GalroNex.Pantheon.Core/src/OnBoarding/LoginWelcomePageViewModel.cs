/*
 * Drives the login welcome screen: three commands for login, email registration and skipping, plus
 * the routing done whenever the page is navigated to. On arrival it sends the user to onboarding
 * if no device language preferences exist. Otherwise it refreshes translations, and if the device
 * language changed it rebuilds this page inside a new navigation page. Failing both, navigation
 * parameters decide whether to log in automatically and whether to open email verification, which
 * may carry a code and a phone-flow flag taken from the auth coordinator. The loader is hidden
 * whenever the try block is left.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Main;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.OnBoarding
{
    public class LoginWelcomePageViewModel : BaseViewModel
    {
        private readonly ILoginService _loginService;
        private readonly IAuthCoordinator _authCoordinator;
        private readonly ITranslationManager _translatorManager;

        public LoginWelcomePageViewModel(
           IBaseService baseService,
           ILoginService loginService,
           IAuthCoordinator authCoordinator,
           ITranslationManager translatorManager)
           : base(baseService, navigationService: null)
        {
            _loginService = loginService;
            _authCoordinator = authCoordinator;
            _translatorManager = translatorManager;

            // The commands are created with allowsMultipleExecutions enabled; OnIsBusyChanged
            // raises their CanExecuteChanged each time busy state changes.
            LoginCommand = new CustomAsyncCommand(() => OnLoginClicked(), allowsMultipleExecutions: true);
            RegisterEmailCommand = new CustomAsyncCommand(() => RegisterWithEmail(), allowsMultipleExecutions: true);
            SkipCommand = new CustomAsyncCommand(() => Skip(), allowsMultipleExecutions: true);
        }

        public IAsyncCommand LoginCommand { get; private set; }
        public IAsyncCommand RegisterEmailCommand { get; private set; }
        public IAsyncCommand SkipCommand { get; private set; }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, System.Threading.CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            try
            {
                if (!_translatorManager.HasDevicePreferences())
                {
                    // The navigation is not awaited, and the return stops all further parameter
                    // handling on this instance.
                    NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnboardingPageViewModel>().FireAndForgetSafeAsync();
                    return;
                }

                // True when the translation manager reports that the device locale differs, so the
                // page is rebuilt instead of continuing.
                bool isDeviceLanguageChanged = await UpdateTranslationsFromDevicePreferences(cancellationToken);
                if (isDeviceLanguageChanged)
                {
                    // cannot keep TabbedPage as MainPage as tab icons wont refresh!
                    NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(navigationParameters).FireAndForgetSafeAsync();
                    return;
                }

                // Auto-login runs only when the flag is present and true; a missing key or false
                // skips it.
                if (navigationParameters.TryGetValue(NavigationParameterKeys.SHOULD_CLEAR_STACK_TO_HERE_ON_NAVIGATION, out bool toDeleteStackToHereOnNav) && toDeleteStackToHereOnNav)
                {
                    navigationParameters.TryGetValue(NavigationParameterKeys.EMAIL, out string email);
                    navigationParameters.TryGetValue(NavigationParameterKeys.ID_TOKEN, out string idToken);

                    await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                    {
                        // If no login type was passed, loginType keeps default(LoginType), which
                        // is then handed to the login service.
                        navigationParameters.TryGetValue(NavigationParameterKeys.LOGIN_TYPE, out LoginType loginType);
                        PopupService.DismissActiveResultPopup();
                        await this.TryLoginAsync(email, loginType, idToken, cancellationToken);
                    });
                    // Auto-login and email verification can both run in one visit: login first,
                    // then after this 50 ms pause the verification check below.
                    await Task.Delay(50);
                }

                if (navigationParameters.TryGetValue(NavigationParameterKeys.TO_BEGIN_EMAIL_VERIFICATION, out bool toBeginEmailVerification) && toBeginEmailVerification)
                {
                    NavigationParameters verifyEmailParameters = new NavigationParameters();
                    if (navigationParameters.TryGetValue(NavigationParameterKeys.EMAIL_VERIFICATION_CODE, out string emailCode))
                    {
                        verifyEmailParameters.Add(NavigationParameterKeys.EMAIL_VERIFICATION_CODE, emailCode);
                    }
                    // The null check is required because TryGetToBeginRegistrationPhoneFlow
                    // dereferences UserFlowState without checking it.
                    if (_authCoordinator.UserFlowState != null && TryGetToBeginRegistrationPhoneFlow(out bool beginEmailRegistrationFlow))
                    {
                        verifyEmailParameters.Add(NavigationParameterKeys.TO_BEGIN_REGISTRATION_PHONE_FLOW, beginEmailRegistrationFlow);
                    }

                    await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                    {
                        PopupService.DismissActiveResultPopup();
                        await NavigationService.NavigateAsync<EmailRegistrationPageViewModel>(verifyEmailParameters);
                    });
                    HideLoader();
                }
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Reads the phone-flow flag from the last navigation segment. It returns true only if the
        /// key exists there with value true. If the key holds false, it returns false, so the
        /// caller adds nothing, the same as when segments are empty or the key is missing.
        /// </summary>
        private bool TryGetToBeginRegistrationPhoneFlow(out bool value)
        {
            value = false;
            var navigationSegments = _authCoordinator.UserFlowState.NavigationSegments;
            if (!navigationSegments.IsNullOrEmpty() &&
                navigationSegments.LastOrDefault().NavigationParameters.TryGetValue(NavigationParameterKeys.TO_BEGIN_REGISTRATION_PHONE_FLOW, out value))
            {
                return value;
            }
            return false;
        }

        /// <summary>
        /// Keeps command availability in step with IsBusy, which TryLoginAsync toggles through its
        /// busy scope.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            LoginCommand.RaiseCanExecuteChanged();
            RegisterEmailCommand.RaiseCanExecuteChanged();
            SkipCommand.RaiseCanExecuteChanged();
        }

        private async Task<bool> UpdateTranslationsFromDevicePreferences(System.Threading.CancellationToken cancellationToken = default)
        {
            var isDeviceLocaleChanged = await _translatorManager.UpdateTranslationsFromDevicePreferences(cancellationToken);

            return isDeviceLocaleChanged;
        }

        private async Task OnLoginClicked() => await TryLoginAsync();

        /// <summary>
        /// Shared by the Login button, which passes no arguments, and by auto-login, which passes
        /// the values read from the navigation parameters.
        /// </summary>
        private async Task TryLoginAsync(string email = null, LoginType loginType = default, string idToken = null, System.Threading.CancellationToken cancellationToken = default)
        {
            IDisposable busyScope = this.Busy();
            try
            {
                this.ShowLoader(false);
                await _loginService.TryLoginAsync(email, loginType, idToken, cancellationToken);
            }
            finally
            {
                // Disposing the scope in finally clears busy state even when the login service
                // throws.
                busyScope?.Dispose();
            }
        }

        /// <summary>
        /// Skip replaces the main page with the authorized tabbed page without any login, whereas
        /// RegisterWithEmail pushes the registration page with no parameters, unlike the
        /// verification path.
        /// </summary>
        private async Task Skip() => await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
        private async Task RegisterWithEmail() => await NavigationService.NavigateAsync<EmailRegistrationPageViewModel>();
    }
}
