using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Models.Constants;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    /// <summary>
    /// Base No Internet Access ViewModel
    /// </summary>
    public abstract class BaseNoInternetAccessViewModel : BaseViewModel
    {
        private readonly IPreferences _preferences;
        private readonly IAuthService _authService;

        /// <summary>
        /// Constructor for <see cref="BaseNoInternetAccessViewModel"/>
        /// </summary>
        /// <param name="baseService">Base service</param>
        /// <param name="connectivityTracker">ConnectivityTracker</param>
        /// <param name="preferences">preferences</param>
        /// <param name="authService">authService</param>
        protected BaseNoInternetAccessViewModel(
            IBaseService baseService,
            IConnectivityTracker connectivityTracker,
            IPreferences preferences,
            IAuthService authService) : base(baseService)
        {
            ConnectivityTracker = connectivityTracker;
            _preferences = preferences;
            _authService = authService;

            // The popup gets an empty parameter set; its result is not awaited beyond the popup
            // being shown.
            UnlockDoorCommand = new CustomAsyncCommand(
                async () =>
                {
                    await PopupService.ShowPopup<UnlockDoorInfoPopupPageViewModel>(new NavigationParameters());
                });

            // Subscribed at construction; OnAppSleep removes and OnAppResume re-adds the handler,
            // so while asleep no dismissal is attempted.
            ConnectivityTracker.OnConnectivityChanged += OnConnectivityChanged;
        }

        /// <summary>
        /// Shows unlock door
        /// </summary>
        public bool ShowUnlockDoor { get => _showUnlockDoor; set => SetProperty(ref _showUnlockDoor, value); }

        /// <summary>
        /// Commands for displaying the unlock door infopopup
        /// </summary>
        public IAsyncCommand? UnlockDoorCommand { get => _unlockDoorCommand; set => _unlockDoorCommand = value; }

        /// <summary>
        /// Connectivity tracker owned by <see cref="BaseNoInternetAccessViewModel"/>
        /// </summary>
        protected readonly IConnectivityTracker ConnectivityTracker;
        private bool _showUnlockDoor;
        private IAsyncCommand? _unlockDoorCommand;

        #region BaseVieModel override

        /// <inheritdoc />
        public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters) =>
            Task.FromResult(ConnectivityTracker.IsConnected);

        /// <inheritdoc />
        public override async Task OnAppResume()
        {
            await base.OnAppResume();

            // This won't handle offline mode because the network connectivity might be restored when the app is opened not only when resumed
            await TryDismiss(ConnectivityTracker.IsConnected);

            // Re-adding after removal in OnAppSleep keeps a single subscription; a resume without
            // a preceding sleep would add a second one and call TryDismiss twice per change.
            ConnectivityTracker.OnConnectivityChanged += OnConnectivityChanged;
        }

        /// <inheritdoc />
        public override async Task OnAppSleep()
        {
            await base.OnAppSleep();

            ConnectivityTracker.OnConnectivityChanged -= OnConnectivityChanged;
        }

        #endregion

        /// <summary>
        /// Attempts to dismiss <see cref="BaseNoInternetAccessViewModel"/>
        /// </summary>
        /// <param name="hasConnection">Application has connection</param>
        protected abstract Task TryDismiss(bool hasConnection);

        /// <summary>
        /// Set the Unlock Door access status, based on whether it is a valid FA Number
        /// </summary>
        /// <returns><see cref="Task"/></returns>
        protected async Task SetUnlockDoorAccessStatus()
        {
            string? financialAccountNumber = await _preferences.GetSecureAsync(AppConstants.CurrentFinancialAccountNumber);

            // Unlock help is shown only to logged-in users who have a stored financial account
            // number; an empty string still counts as present.
            ShowUnlockDoor = _authService.IsAuthenticated && financialAccountNumber is not null;
        }

        /// <summary>
        /// ConnectivityTracker connectivity changed event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="hasConnection">Application has connection</param>
        private void OnConnectivityChanged(object? sender, bool hasConnection)
        {
            // Event handlers cannot be awaited, so the dismissal runs detached with its exceptions
            // handled by FireAndForgetSafeAsync.
            TryDismiss(hasConnection).FireAndForgetSafeAsync();
        }

        #region BaseViewModel override

        /// <inheritdoc />
        public override void Destroy() =>
            ConnectivityTracker.OnConnectivityChanged -= OnConnectivityChanged;

        #endregion
    }
}
