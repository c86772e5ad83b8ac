/*
 * Serves as the Xamarin.Forms application root and wires startup and lifecycle events to services
 * resolved from AppContainer.Instance. At startup it sets text flow direction from the saved
 * culture, loads the XAML resources and styles, and resolves the tracker and translation services.
 * Then it either runs app initialization followed by a supported-version check or shows the
 * no-internet page. OnStart and OnResume subscribe to connectivity changes and OnSleep
 * unsubscribes. A running booking timer is cancelled on sleep, with its expiration time kept in
 * secure storage under "TimerExpTime", and restarted for the remaining time on resume.
 */
using System;
using System.Threading.Tasks;
using DryIoc;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Common.Resources;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using PlatformApplication = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application;

namespace GalroNex.Pantheon.Application
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class App : Xamarin.Forms.Application, IEnableLogger
    {
        /// <summary>
        /// Set once in Initialize, which both constructors call, and read by every lifecycle
        /// override afterwards.
        /// </summary>
        private IPageTracker _pageTracker;
        private IConnectivityTracker _connectivityTracker;
        private IMobileVersioningRemoteService _mobileVersioningManager;
        private IUserFlowBuilder _userFlowBuilder;
        private ITranslationManager _translationManager;

        /// <summary>
        /// Does not build the container, so AppContainer.Instance must already be set before this
        /// constructor runs; InitCulture and Initialize both open scopes on it.
        /// </summary>
        public App()
        {
            IEnableLogger logger = this;
            logger.Log().Info("=====================APPLICATION STARTED=====================");

            InitCulture();

            Initialize();
        }

        public App(AppSetup appSetup, string platform)
        {
            // Builds the container first, because the culture and initialization steps below
            // resolve their services from it.
            AppContainer.Instance = appSetup.Build(platform);

            IEnableLogger logger = this;
            logger.Log().Info("=====================APPLICATION STARTED=====================");
            logger.Log().Info($"TimeZone: {TimeZoneInfo.Local.StandardName} UTC Offset:{TimeZoneInfo.Local.BaseUtcOffset}");

            // Flow direction is set before Initialize loads the XAML and sets the first main page.
            InitCulture();

            Initialize();
        }

        private void Initialize()
        {
            // Loads the App.xaml resources before UpdateFonts changes the styles that those
            // resources define.
            InitializeComponent();
            // Regex instances created without an explicit timeout use this three-second default
            // and throw RegexMatchTimeoutException when a match runs longer.
            AppDomain.CurrentDomain.SetData("REGEX_DEFAULT_MATCH_TIMEOUT", TimeSpan.FromSeconds(3));

            UpdateFonts();

            // On Android the window resizes when the soft keyboard opens, instead of panning the
            // content.
            PlatformApplication.UseWindowSoftInputModeAdjust(
                Current.On<Xamarin.Forms.PlatformConfiguration.Android>(),
                WindowSoftInputModeAdjust.Resize);

            using (var scope = AppContainer.Instance.OpenScope())
            {
                _pageTracker = scope.Resolve<IPageTracker>();
                _connectivityTracker = scope.Resolve<IConnectivityTracker>();
                _mobileVersioningManager = scope.Resolve<IMobileVersioningRemoteService>();
                _userFlowBuilder = scope.Resolve<IUserFlowBuilder>();
                _translationManager = scope.Resolve<ITranslationManager>();

                this.Log().Debug($"Checking network connectivity. IsConnected:{_connectivityTracker.IsConnected}");
                // Connectivity is only sampled here. When offline, no initialization runs from
                // this method, and the no-internet page becomes the main page instead.
                if (_connectivityTracker.IsConnected)
                {
                    var appSetupProvider = scope.Resolve<IInitializator>();

                    this.Log().Debug("Calling InitializeApplicationAsync");
                    // The continuation runs on the UI synchronization context and calls the
                    // version check even when initialization faulted, after logging the exception.
                    // Unwrap makes the chained task complete only when CheckMobileVersionAsync
                    // does.
                    appSetupProvider
                           .InitializeApplicationAsync(false)
                           .ContinueWith(t =>
                           {
                               if (t.IsFaulted)
                                   this.Log().Fatal($"InitializeApplicationAsync failed: {t.Exception}");
                               return CheckMobileVersionAsync();
                           }, TaskScheduler.FromCurrentSynchronizationContext())
                           .Unwrap()
                           .FireAndForgetSafeAsync();
                }
                else
                {
                    this.Log().Debug("Navigating to no internet access page");
                    scope.Resolve<INavigationService>().SetMainPageAsync<NoInternetAccessPageViewModel>().FireAndForgetSafeAsync();
                }
            }
        }

        /// <summary>
        /// Runs after startup initialization and on each resume while connected. The early returns
        /// stop a second version-update popup from opening when the version is supported or the
        /// popup is already on top.
        /// </summary>
        private async Task CheckMobileVersionAsync()
        {
            var isSupported = await _mobileVersioningManager.CheckIsVersionSupported();

            this.Log().Debug($"Check if current version is supported: {isSupported}");
            if (isSupported)
                return;

            if (_pageTracker.CurrentPopup?.BindingContext is VersionUpdatePopupPageViewModel)
            {
                return;
            }

            NavigateToVersionUpdatePopupPage();
        }

        protected override void OnStart()
        {
            this.Log().Info("================START => Application lifecycle: OnStart()================");

            // Starts the crash-report lookup without waiting for it, so OnStart is not delayed.
            CheckCrashInLastSession();

            // Paired with the removal in OnSleep and the re-subscription in OnResume, so that the
            // handler is attached only while the app is in the foreground.
            _connectivityTracker.OnConnectivityChanged += ConnectivityTracker_OnConnectivityChanged;

            // Clears any expiration time left from an earlier process, so only a value written by
            // OnSleep in this run can be resumed.
            SecureStorage.Remove("TimerExpTime");

            this.Log().Info("END => Application lifecycle: OnStart()");
        }

        /// <summary>
        /// On reconnect it refreshes translations in the background. On loss it shows the popup
        /// through the main thread, because navigation touches the UI.
        /// </summary>
        private void ConnectivityTracker_OnConnectivityChanged(object sender, bool isConnected)
        {
            this.Log().Debug($"Connectivity changed event. IsConnected: {isConnected}");

            if (isConnected)
            {
                _translationManager.ReloadTranslationIfNeeded().FireAndForgetSafeAsync();
            }
            else
            {
                MainThread.BeginInvokeOnMainThread(NavigateToNoInternetAccessPopupPage);
            }
        }

        private void NavigateToNoInternetAccessPopupPage()
        {
            this.Log().Debug("Navigate to no internet access popup page");

            // Each popup request resolves IPopupService from a new scope that is disposed after
            // the call.
            using (var scope = AppContainer.Instance.OpenScope())
            {
                scope.Resolve<IPopupService>().ShowPopup<NoInternetPopupPageViewModel>(new NavigationParameters()).FireAndForgetSafeAsync();
            }
        }

        private void NavigateToVersionUpdatePopupPage()
        {
            this.Log().Info("Navigating to Version update popup");

            using (var scope = AppContainer.Instance.OpenScope())
            {
                scope.Resolve<IPopupService>().ShowPopup<VersionUpdatePopupPageViewModel>(new NavigationParameters()).FireAndForgetSafeAsync();
            }
        }

        protected override void OnSleep()
        {
            this.Log().Info("START => Application lifecycle: OnSleep()");

            _connectivityTracker.OnConnectivityChanged -= ConnectivityTracker_OnConnectivityChanged;

            // Timer handling runs only when the current page's view model implements
            // ILifeCycleAware. The timer is cancelled before the page's OnAppSleep, and its
            // ExpirationTime is stored as a string that ResumeTimer later parses back.
            if (_pageTracker.CurrentPage?.BindingContext is ILifeCycleAware lifecycle)
            {
                using (var scope = AppContainer.Instance.OpenScope())
                {
                    var timer = scope.Resolve<ITimerService>();

                    this.Log().Debug($"Check if booking timer is running: {timer.IsRunning}");
                    if (timer.IsRunning)
                    {
                        //pause
                        this.Log().Debug("Cancel booking timer");
                        timer.CancelTimer();
                        //save timer state in secure storage
                        SecureStorage.SetAsync("TimerExpTime", timer.ExpirationTime.ToString());
                    }

                    lifecycle.OnAppSleep();
                }
            }

            // A lifecycle-aware popup on top is notified separately from the page beneath it.
            if (_pageTracker.CurrentPopup?.BindingContext is ILifeCycleAware popupLifecycle)
                popupLifecycle.OnAppSleep();

            // Saved here and cleared at the end of OnResume.
            _userFlowBuilder.SaveUserFlowState();

            this.Log().Info("END => Application lifecycle: OnSleep()");
        }

        protected override void OnResume()
        {
            this.Log().Info("=================START => Application lifecycle: OnResume()=================");

            // The connectivity and version checks run on the main thread, and only when the
            // current page's view model derives from BaseViewModel.
            if (_pageTracker.CurrentPage?.BindingContext is BaseViewModel)
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
                {
                    var isConnected = _connectivityTracker.IsConnected;

                    this.Log().Debug($"Checking network connectivity. IsConnected:{_connectivityTracker.IsConnected}");
                    // When offline, the no-internet popup opens unless it, or one of the two
                    // unlock-door popups, is already on top.
                    if (!isConnected && _pageTracker.CurrentPopup?.BindingContext is not (NoInternetPopupPageViewModel or UnlockDoorInfoPopupPageViewModel or UnlockDoorPopupPageViewModel))
                    {
                        NavigateToNoInternetAccessPopupPage();
                    }

                    if (isConnected)
                    {
                        await _translationManager.ReloadTranslationIfNeeded();
                        await CheckMobileVersionAsync();
                    }
                });
            }

            // Re-attaches the handler that OnSleep removed.
            _connectivityTracker.OnConnectivityChanged += ConnectivityTracker_OnConnectivityChanged;

            if (_pageTracker.CurrentPage?.BindingContext is ILifeCycleAware lifecycle)
            {
                lifecycle.OnAppResume();
            }

            if (_pageTracker.CurrentPopup?.BindingContext is ILifeCycleAware popupLifecycle)
                popupLifecycle.OnAppResume();

            // Runs whatever page is shown, since the stored expiration time alone decides whether
            // a timer restarts.
            ResumeTimerIfNecessary().FireAndForgetSafeAsync();

            _userFlowBuilder.ClearUserFlowState();

            this.Log().Info("END => Application lifecycle: OnResume()");
        }

        /// <summary>
        /// The key can only exist if OnSleep stored it: OnStart removes it, and ResumeTimer removes
        /// it before restarting.
        /// </summary>
        private async Task ResumeTimerIfNecessary()
        {
            //we resume the timer only when app is woken from sleeping
            var timerEndTime = await SecureStorage.GetAsync("TimerExpTime");
            if (timerEndTime != null)
            {
                this.Log().Debug("Resume booking timer");
                ResumeTimer(timerEndTime);
            }
        }

        /// <summary>
        /// Uri comparison uses the overloaded != operator, so the same link arriving again before
        /// initialization completes does not reset the pending link. The base handler runs in every
        /// case.
        /// </summary>
        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            this.Log().Debug($"OnAppLinkRequestReceived: {uri}");
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var initializator = scope.Resolve<IInitializator>();
                var navigation = scope.Resolve<IDeepLinkingNavigation>();

                if (initializator.IsInitialized)
                {
                    navigation?.Navigate(uri);
                }
                else if (navigation?.PendingLink != uri)
                {
                    //set pending link which will be navigated after app is initialized
                    navigation?.SetNavigationUri(uri);
                }

                base.OnAppLinkRequestReceived(uri);
            }
        }

        /// <summary>
        /// A saved culture decides the direction. When it differs from the thread's current
        /// culture, the platform change action is also invoked if one is set. With no saved
        /// culture, only a right-to-left current culture changes the direction.
        /// </summary>
        private void InitCulture()
        {
            this.Log().LogMethodStart();

            IFlowDirectionHelper flowDirectionHelper;
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var settings = scope.Resolve<ISettings>();
                flowDirectionHelper = scope.Resolve<IFlowDirectionHelper>();

                var cultureInfo = settings.CurrentCultureInfo;
                this.Log().Debug($"Saved culture: {cultureInfo}");

                if (cultureInfo != null)
                {
                    if (cultureInfo.TextInfo.IsRightToLeft)
                    {
                        this.Log().Info("Setting right to left direction");
                        flowDirectionHelper.SetDirection(FlowDirection.RightToLeft);

                        if (!cultureInfo.Equals(System.Globalization.CultureInfo.CurrentCulture))
                        {
                            flowDirectionHelper.ForcePlatformFlowDirectionChangeAction?.Invoke();
                        }
                    }
                    else
                    {
                        this.Log().Info("Setting left to right direction");
                        flowDirectionHelper.SetDirection(FlowDirection.LeftToRight);

                        if (!cultureInfo.Equals(System.Globalization.CultureInfo.CurrentCulture))
                        {
                            flowDirectionHelper.ForcePlatformFlowDirectionChangeAction?.Invoke();
                        }
                    }
                }
                else if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    this.Log().Info("Setting right to left direction for default user culture");
                    flowDirectionHelper.SetDirection(FlowDirection.RightToLeft);
                }

                this.Log().LogMethodEnd();
            }
        }

        private void UpdateFonts()
        {
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var translationManager = scope.Resolve<ITranslationManager>();
                // Called with appInitialisation set to true, because it runs from Initialize right
                // after the XAML resources load.
                translationManager.UpdateStyles(null, appInitialisation: true);
            }
        }

        private void ResumeTimer(string timerTime)
        {
            // Removed before parsing, so a stored value is used at most once.
            SecureStorage.Remove("TimerExpTime");

            // If parsing fails, endTime stays DateTime.MinValue, which makes the offset a large
            // negative span.
            DateTime.TryParse(timerTime, out DateTime endTime);

            // For example, a stored expiration 150 seconds ahead of the current time gives an
            // offset of 150 seconds. An expiration that has already passed gives a negative
            // offset.
            var timerOffset = endTime - DateTime.Now;

            using (var scope = AppContainer.Instance.OpenScope())
            {
                var timer = scope.Resolve<ITimerService>();
                // FromTicks of the offset's own ticks produces the same TimeSpan as timerOffset.
                timer.StartTimer(TimeSpan.FromTicks(timerOffset.Ticks));
            }
        }

        private void CheckCrashInLastSession()
        {
            // The returned task is discarded, so OnStart never waits on this lookup or observes
            // its errors.
            _ = Microsoft.AppCenter.Crashes.Crashes.HasCrashedInLastSessionAsync()
                .ContinueWith(async (result) =>
                  {
                      // A faulted lookup counts as no crash, and the result is awaited only when
                      // the lookup succeeded.
                      var check = !result.IsFaulted && await result;
                      if (check)
                      {
                          var report = await Microsoft.AppCenter.Crashes.Crashes.GetLastSessionCrashReportAsync();

                          if (report != null)
                              this.Log().Fatal($"CRASH IN LAST SESSION. Id:{report.Id}, Time:{report.AppErrorTime}. StackTrace: {report.StackTrace}");
                      }
                  });
        }
    }
}
