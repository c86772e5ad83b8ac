using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

using GalroNex.Pantheon.Core.Common.ViewModels;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class LoginWelcomePageViewModel : BaseViewModel
    {
        readonly ILoginService loginService;
        readonly IRegistrationService registrationService;
        readonly IAuthCoordinator authCoordinator;
        readonly ITranslationManager translationManager;
        readonly IUiConfigurationRemoteService uiConfigurationRemoteService;

        public LoginWelcomePageViewModel(
            IBaseService baseService,
            ILoginService loginService,
            IRegistrationService registrationService,
            IAuthCoordinator authCoordinator,
            ITranslationManager translatorManager,
            IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService, null)
        {
            this.loginService = loginService;
            this.registrationService = registrationService;
            this.authCoordinator = authCoordinator;
            this.translationManager = translatorManager;
            this.uiConfigurationRemoteService = uiConfigurationRemoteService;

            LoginCommand = new CustomAsyncCommand(() => LoginAsync());
            RegisterEmailCommand = new CustomAsyncCommand(() => RegisterWithEmailAsync());
            SkipCommand = new CustomAsyncCommand(() => SkipAuthenticationAsync());
        }

        #region properties

        public IAsyncCommand LoginCommand { get; private set; }

        public IAsyncCommand RegisterEmailCommand { get; private set; }

        public IAsyncCommand SkipCommand { get; private set; }

        #endregion

        #region public methods

        /// <inheritdoc/>
        /// <inheritdoc cref="BaseViewModel.OnNavigatedToAsync" />
        /// <inheritdoc cref="INavigationAware.OnNavigatedToAsync" />
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            try
            {
                bool hasTranslations = this.translationManager.HasDevicePreferences();
                if (!hasTranslations)
                {
                    // Without stored device preferences the user has never finished onboarding, so
                    // the root is swapped for onboarding and nothing else on this page runs.
                    this.NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnboardingPageViewModel>(null).FireAndForgetSafeAsync(null);
                    return;
                }

                bool translationsUpdated = await this.MigrateAndUpdateTranslationsAsync(cancellationToken);
                if (translationsUpdated)
                {
                    // Fresh translations are applied by rebuilding this same page as the new root
                    // with the original parameters, so registration and forced-login flags are
                    // handled by the rebuilt instance and not by this one.
                    this.NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(navigationParameters).FireAndForgetSafeAsync(null);
                    return;
                }

                // Shared configuration is refreshed before either flow below, because both may
                // read UseExternalRegistration from it.
                await this.uiConfigurationRemoteService.UpdateSharedConfiguration();

                if (navigationParameters.TryGetValue<bool>(ParameterKeys.NavigateAfterRegistration, out bool navigateAfterRegistration) && 
                    navigateAfterRegistration)
                {
                    string? userName = null;
                    string? pass = null;
                    // Missing user name or password leave nulls, which are passed on unchanged to
                    // the login service.
                    _ = navigationParameters.TryGetValue<string>(ParameterKeys.UserName, out userName);
                    _ = navigationParameters.TryGetValue<string>(ParameterKeys.Pass, out pass);

                    // The popup is dismissed and login started on the main thread, as both touch
                    // the UI.
                    await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                    {
                        // If no login type was passed, the out value is the enum default.
                        navigationParameters.TryGetValue<LoginType>(ParameterKeys.LoginType, out LoginType loginType);
                        this.PopupService.DismissActiveResultPopup();
                        await this.LoginAsync(userName, loginType, pass, cancellationToken);
                    });

                    // A short pause after the post-registration login, before the forced-login
                    // check runs.
                    await Task.Delay(50);
                }
                // Forced login does not exclude the post-registration branch; when both flags are
                // true, both run in this order.
                if (navigationParameters.TryGetValue<bool>(ParameterKeys.ForceLogin, out bool forceLogin) && 
                    forceLogin)
                {
                    INavigationParameters navParam = new NavigationParameters();
                    if (navigationParameters.TryGetValue<string>(ParameterKeys.FromPage, out string fromPage))
                    {
                        navParam.Add(ParameterKeys.FromPage, fromPage);
                    }
                    // Picking mode is only read when a user flow exists, since TryGetIsPickingMode
                    // dereferences UserFlowState without a null check.
                    if (this.authCoordinator.UserFlowState != null &&
                        this.TryGetIsPickingMode(out bool isInPickingMode))
                    {
                        // The flag is only forwarded when it was found and true; a stored false is
                        // not copied.
                        navParam.Add(ParameterKeys.IsPickingMode, isInPickingMode);
                    }
                    
                    await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                    {
                        this.PopupService.DismissActiveResultPopup();
                        if (this.uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration)
                        {
                            // No token is passed here, so leaving the page does not cancel this
                            // registration.
                            await this.RegisterWithExternalAsync(navParam, CancellationToken.None);
                        }
                        else
                        {
                            await this.NavigationService.NavigateAsync<EmailRegistrationPageViewModel>(navParam);
                        }
                    });

                    // The finally block hides the loader again on every exit, including the early
                    // returns and exceptions.
                    this.HideLoader();
                }
            }
            finally
            {
                this.HideLoader();
            }
        }

        #endregion

        /// <summary>
        /// Updates translations json from the device preferences if needed; by calling the service
        /// </summary>
        /// <param name="token">Useful to cancel async request</param>
        /// <returns>If translations were updated, return true; otherwise return false</returns>
        async Task<bool> MigrateAndUpdateTranslationsAsync(CancellationToken token = default)
            => await this.translationManager.UpdateTranslationsFromDevicePreferences(token);

        /// <summary>
        /// Reads the picking mode flag from the last segment of the current user flow
        /// </summary>
        /// <param name="isPickingMode">Picking mode flag</param>
        /// <returns>True if the flag was found and is set; otherwise false</returns>
        bool TryGetIsPickingMode(out bool isPickingMode)
        {
            isPickingMode = false;
            // Segments may be null or empty; in both cases the method returns false.
            var segments = this.authCoordinator.UserFlowState.NavigationSegments;

            bool found = false;
            if (!segments.IsNullOrEmpty())
            {
                NavigationSegment lastSegment = segments.LastOrDefault();
                if (lastSegment != null)
                {
                    // A segment without parameters counts as not found.
                    found = lastSegment.NavigationParameters?.TryGetValue<bool>(ParameterKeys.IsPickingMode, out isPickingMode) ?? false;
                }
            }

            // True only when the key exists and holds true, so callers cannot tell a stored false
            // from a missing key.
            return found && isPickingMode;
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            // Commands re-query CanExecute whenever busy state flips, so buttons follow the Busy
            // scope taken in the login and registration helpers.
            this.LoginCommand.RaiseCanExecuteChanged();
            this.RegisterEmailCommand.RaiseCanExecuteChanged();
            this.SkipCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Register by external link or with email
        /// </summary>
        /// <returns>Task as async method</returns>
        Task RegisterWithEmailAsync()
        {
            // The remote configuration decides whether the e-mail button opens external
            // registration or the in-app e-mail page.
            if (this.uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration)
            {
                // External registration started from the button gets no parameters, unlike the
                // forced-login path.
                return this.RegisterWithExternalAsync(null, default);
            }

            return this.NavigationService.NavigateAsync<EmailRegistrationPageViewModel>();
        }

        /// <summary>
        /// Login
        /// </summary>
        /// <returns>Task as async method</returns>
        Task LoginAsync() => this.LoginAsync(default, default, default);

        /// <summary>
        /// Skip authentication
        /// </summary>
        /// <returns>Task as async method</returns>
        Task SkipAuthenticationAsync()
        {
            // Skipping swaps the root for the main area instead of pushing, so back navigation
            // does not return here.
            return this.NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
        }

        #region Utils

        /// <summary>
        /// Login with credentials only
        /// </summary>
        /// <param name="userName">User name</param>
        /// <param name="loginType">Login type</param>
        /// <param name="password">Password</param>
        /// <param name="cancellationToken">To cancel task</param>
        /// <returns>Task as async method</returns>
        async Task LoginAsync(string? userName = default, LoginType loginType = LoginType.Default, string? password = default, CancellationToken cancellationToken = default)
        {
            // The busy scope lasts until the login call completes and is released by the using
            // declaration even if it throws.
            using var busy = this.Busy();

            this.ShowLoader();
            // The login result is ignored; any further navigation after success or failure is left
            // to the login service.
            _ = await this.loginService.TryLoginAsync(userName, loginType, password, cancellationToken);
        }

        /// <summary>
        /// Register by external link
        /// </summary>
        /// <param name="parameters">Optional parameters</param>
        /// <param name="cancellationToken">To cancel task</param>
        /// <returns>Task as async method</returns>
        async Task RegisterWithExternalAsync(INavigationParameters? parameters = default, CancellationToken cancellationToken = default)
        {
            using var busy = this.Busy();

            this.ShowLoader();
            // The registration result is ignored in the same way as the login result.
            _ = await this.registrationService.TryRegisterAsync(parameters, cancellationToken);
        }

        #endregion
    }
}
