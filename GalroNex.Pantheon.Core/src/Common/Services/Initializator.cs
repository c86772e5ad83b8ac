/*
 * Runs the app's one-time startup work and opens the startup page. The constructor wraps
 * InitializeAsync in a Lazy<Task>, so the work starts only when a caller first reads
 * Initialized.Value. The work runs in a fixed order: token refresh and translation loading run
 * together, then the shared UI configuration is updated, then the user context is initialized, and
 * finally silent token refresh is started. InitializeApplicationAsync only navigates to the
 * startup page and does not itself run the startup work.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class Initializator : IInitializator
    {
        private readonly ITranslationManager _translationManager;
        private readonly IUserContextRemoteService _userContextRemoteService;
        private readonly IAuthService _authService;
        private readonly INavigationService _navigationService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly ITokenRefreshService _tokenRefreshService;
        /// <summary>
        /// Lazy&lt;Task&gt; built from a factory uses thread-safe ExecutionAndPublication mode, so
        /// InitializeAsync runs at most once. Every reader then gets the same task, including a
        /// faulted one.
        /// </summary>
        private readonly Lazy<Task> _initialized;

        public Initializator(IDependencyWrapper<IInitializator> dependencyWrapper)
        {
            _translationManager = dependencyWrapper.Get<ITranslationManager>();
            _userContextRemoteService = dependencyWrapper.Get<IUserContextRemoteService>();
            _authService = dependencyWrapper.Get<IAuthService>();
            _navigationService = dependencyWrapper.Get<INavigationService>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
            _tokenRefreshService = dependencyWrapper.Get<ITokenRefreshService>();

            // Nothing runs here; the first access to Initialized.Value starts InitializeAsync.
            _initialized = new Lazy<Task>(InitializeAsync);
        }

        public Lazy<Task> Initialized
        {
            get => _initialized;
        }

        /// <summary>
        /// Both flags are left for callers to set; nothing in this class reads or changes them.
        /// </summary>
        public bool IsInitialized { get; set; }
        public bool IsRestoringUserFlow { get; set; }

        public async Task InitializeApplicationAsync(bool needInitialize = false)
        {
            var parameters = new NavigationParameters();
            // The key is added only when the flag is true, so a false call sends empty parameters.
            if (needInitialize)
                parameters.Add(NavigationParameterConstants.NeedInitialize, needInitialize);

            await _navigationService.SetMainPageAsync<StartupPageViewModel>(parameters);
        }

        private async Task InitializeAsync()
        {
            // These two steps run concurrently. If either throws, WhenAll faults and none of the
            // later steps run.
            await Task.WhenAll(
                    _authService.RefreshToken(),
                    _translationManager.InitializeTranslations()
                    );

            // Each remaining step starts only after the previous one completes, and a failure
            // stops the chain there.
            await _uiConfigurationRemoteService.UpdateSharedConfiguration();

            await _userContextRemoteService.InitializeUserContext();

            // This is reached only if every earlier step succeeded; the call is not awaited.
            _tokenRefreshService.StartSilentRefresh();
        }
    }
}
