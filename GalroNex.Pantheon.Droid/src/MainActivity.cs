/*
 * Hosts the Xamarin.Forms application as the single Android launcher activity. OnCreate
 * initializes platform libraries and the app container in a fixed order, then loads App. After
 * that, the activity relays Android events into shared services. Back presses go to the page
 * tracker and navigation service, global layout changes become keyboard show/hide notifications,
 * and activity results are re-raised through an event. A few methods are exported to Java by name
 * so deep links and UI tests can invoke them from outside managed code.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using FFImageLoading.Config;
using Java.Interop;
using Rg.Plugins.Popup;
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Initializer;
using Xamarin.Forms.Platform.Android;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Droid.Application;
using GalroNex.Pantheon.Droid.Services;
using GalroNex.Pantheon.Droid.Utils;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using DryIoc;
using GalroNex.Pantheon.Application;
using System.Net.Http;
using Xamarin.Android.Net;
using FFImageLoading;
using OxyPlot.Xamarin.Forms.Platform.Android;
using System.Net;
using GalroNex.Pantheon.Core.Abstractions.Service;
using Xamarin.Essentials;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Abstractions.Results;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Utilities;
using GalroNex.Pantheon.Core.Common.Helpers.Test;
using GalroNex.Pantheon.Core.Navigation;
using static GalroNex.Pantheon.Core.Navigation.NavigationConstants;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Base;
using System.Diagnostics;

namespace GalroNex.Pantheon.Droid
{
    /// <summary>
    /// SingleTask keeps one instance, so a later launch or link intent reuses it instead of
    /// stacking a new activity. The listed configuration changes are handled in place rather than
    /// by recreating the activity, which would rerun OnCreate.
    /// </summary>
    [Activity(Label = "@string/app_name", Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round", Theme = "@style/MyTheme.Splash", MainLauncher = true, LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Locale | ConfigChanges.LayoutDirection | ConfigChanges.ScreenLayout, ScreenOrientation = ScreenOrientation.Portrait , SoftInputMode = SoftInput.AdjustResize)]
    [IntentFilter(new[] { Intent.ActionView },
       Categories = new[]
       {
           Intent.ActionView,
           Intent.CategoryDefault,
           Intent.CategoryBrowsable
       },
       DataScheme = "Pantheon",
       Label = "@string/app_name")]
    public class MainActivity : FormsAppCompatActivity, ViewTreeObserver.IOnGlobalLayoutListener, IEnableLogger
    {
        // Minimum height difference, in the units of the visible-frame measurement, that counts as
        // an open keyboard; set from DensityUtils.ToPx(this, 120) in OnCreate.
        int _kbdHeightThreshold;
        IKeyboardService _keyboardService;

        // Raised with requestCode, resultCode and data for every result delivered to
        // OnActivityResult, so shared code can await results of intents it started.
        public event Action<int, Result, Intent> ActivityResult;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            // Layout resources must be assigned before base.OnCreate, which inflates them.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            try
            {
                // Library initialization runs before Forms.Init and LoadApplication, so renderers
                // and handlers exist when the first page is built.
                Xamarin.Essentials.Platform.Init(this, savedInstanceState);
                Popup.Init(this);

                FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
                FFImageLoading.Forms.Platform.CachedImageRenderer.InitImageViewHandler();
                Xamarin.FormsGoogleMaps.Init(this, savedInstanceState);
                PlotViewRenderer.Init();
                SetCachedImageCustomClient();
                Forms.Init(this, savedInstanceState);

                // The container can outlive the activity within one process, so initialization
                // runs only when none exists yet; everything below resolves services from it.
                if(AppContainer.Instance == null)
                {
                    await ApplicationInitializer.Initialize(true);
                }

                DateTimePickerDialog.Init(this);
                DownloadsManager.Init(this);
                CaltetoLockManager.Init(this);
                // Lets shared flow-direction code flip the native decor view, which Forms does not
                // do on its own.
                FlowDirectionHelper.Instance.ForcePlatformFlowDirectionChangeAction = ForceLayoutDirection;
                InitCalendarCrashFix();

                Window.DecorView.ViewTreeObserver.AddOnGlobalLayoutListener(this);

                this.Log().Debug("START => Load Xamarin Application");

                LoadApplication(new App());

                this.Log().Debug("END => Load Xamarin Application");

                // Read by OnGlobalLayout, together with the keyboard service resolved next.
                _kbdHeightThreshold = DensityUtils.ToPx(this, 120);
                _keyboardService = AppContainer.Instance.Resolve<IKeyboardService>();

                this.Log().LogMethodEnd("OnCreate finished");
            }
            catch (Exception ex)
            {
                // Errors during startup are handed to IExceptionHandler from a fresh scope, but
                // only when the container was created before the failure.
                if (AppContainer.Instance != null)
                {
                    using (var scope = AppContainer.Instance.OpenScope())
                    {
                        scope.Resolve<IExceptionHandler>().HandleException(ex);
                    }
                }
            }
        }

        private void ForceLayoutDirection()
        {
            this.Log().Debug($"Forcing loayout direction: {FlowDirectionHelper.Instance.IsRightToLeft}");
            if (FlowDirectionHelper.Instance.IsRightToLeft)
            {
                Window.DecorView.LayoutDirection = LayoutDirection.Rtl;
            }
            else
            {
                Window.DecorView.LayoutDirection = LayoutDirection.Ltr;
            }
        }

        // The toolbar's Home (up) button takes the same path as the hardware back button.
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Log().LogMethodStart();
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.Log().Debug("Home item is selected, call OnBackBtnPressed");
                OnBackBtnPressed();
                this.Log().LogMethodEnd();
                // Returns false after handling, so Home is never reported to the base class as
                // consumed here.
                return false;
            }

            this.Log().LogMethodEnd();
            return base.OnOptionsItemSelected(item);
        }

        // Falls back to the default Android behavior only when neither the current page nor
        // navigation consumed the press.
        public override void OnBackPressed()
        {
            this.Log().LogMethodStart();
            var isHandled = OnBackBtnPressed();
            if (!isHandled)
            {
                base.OnBackPressed();
            }
            this.Log().LogMethodEnd();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Forwards the result to Xamarin.Essentials so its pending permission requests
            // complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public void OnGlobalLayout()
        {
            var r = new Android.Graphics.Rect();

            // Measures the first child of the content view. The visible display frame shrinks when
            // the soft keyboard covers the window.
            var view = FindViewById<ViewGroup>(Android.Resource.Id.Content).GetChildAt(0);

            view.GetWindowVisibleDisplayFrame(r);
            // Example: root height 2000 and visible frame height 1200 give heightDiff 800. If the
            // threshold is 360, 800 is above it, so the keyboard is treated as shown.
            int heightDiff = view.RootView.Height - (r.Height());
            if (heightDiff > _kbdHeightThreshold) // if more than the threshold, its probably a keyboard...
            {
                // Events fire only on a change of state; repeated layouts with the keyboard still
                // open raise nothing.
                if (!_keyboardService.IsKeyboardVisible)
                    _keyboardService.RaiseKeyboardToggled(DensityUtils.ToDp(this, heightDiff), true);
            }
            else
            {
                if (_keyboardService.IsKeyboardVisible)
                    _keyboardService.RaiseKeyboardToggled(DensityUtils.ToDp(this, heightDiff), false);
            }
        }

        protected override void OnDestroy()
        {
            Console.WriteLine("******************    APP is KILLED");
            this.Log().LogMethodStart();
            // Unregisters the listener added in OnCreate so layout callbacks stop reaching this
            // destroyed instance.
            Window.DecorView?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(this);
            base.OnDestroy();
            this.Log().LogMethodEnd();
        }

        #region Methods
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The base implementation is not called; subscribers of ActivityResult receive every
            // result.
            ActivityResult?.Invoke(requestCode, resultCode, data);
        }

        // Returns true when the press was consumed. The current popup is asked first, then the
        // current page. If neither handles it and a previous page exists, the method starts a back
        // navigation without awaiting it and still returns true.
        private bool OnBackBtnPressed()
        {
            this.Log().LogMethodStart();
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var pageTracker = scope.Resolve<IPageTracker>();

                var currentPage = pageTracker.CurrentPopup;

                if (currentPage == null)
                {
                    this.Log().Debug("Current page is popup page");
                    currentPage = pageTracker.CurrentPage;
                }

                var isHandled = currentPage?.SendBackButtonPressed();
                this.Log().Debug($"currentPage.SendBackButtonPressed(). IsHandled:{isHandled}");
                // isHandled is null when no page is tracked; that case falls through to the
                // navigation check.
                if (isHandled != null && (bool)isHandled)
                {
                    this.Log().LogMethodEnd();
                    return true;
                }

                if (pageTracker.PreviousPage != null)
                {
                    this.Log().Debug("PreviousPage exists, call navigationService.NavigateBackAsync");
                    scope.Resolve<INavigationService>().NavigateBackAsync();
                    this.Log().LogMethodEnd();
                    return true;
                }

                this.Log().LogMethodEnd();
                return false;
            }
        }

        // Configures FFImageLoading's shared ImageService to cache images on disk for 360 days,
        // ignoring HTTP cache headers. Downloads use a native Android handler with a five-minute
        // connect timeout and gzip/deflate decompression.
        private void SetCachedImageCustomClient()
        {
            var configuration = new Configuration
            {
                HttpHeadersTimeout = 300,
                HttpReadTimeout = 300,
                DiskCacheDuration = TimeSpan.FromDays(360),
                TryToReadDiskCacheDurationFromHttpHeaders = false,
                ExecuteCallbacksOnUIThread = true
            };
            var httpClient = new AndroidClientHandler
            {
                ConnectTimeout = TimeSpan.FromMinutes(5),
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
            };
            configuration.HttpClient = new HttpClient(httpClient);
            ImageService.Instance.Initialize(configuration);
        }

        // Export exposes the method to Java under this name so it can be invoked by reflection
        // from outside managed code.
        [Export("OpenDeepLink")]
        public void OpenDeepLink(string value)
        {
            // Runs on the main thread because Forms link handling touches the UI. new Uri throws
            // for a null or malformed value.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => Xamarin.Forms.Application.Current.SendOnAppLinkRequestReceived(new Uri(value)));
        }

        [Export("SkipLoginBackdoor")]
        public void SkipLoginBackdoor(string authToken)
        {
            // Hands the token to UITestHelper; the returned task is not awaited.
            UITestHelper.SkipLoginAsync(authToken);
        }

        [Export("SetAuthenticationTypeBackdoor")]
        public void SetAuthenticationTypeBackdoor(string authenticationType)
        {
            // Like SkipLoginBackdoor, this forwards the value to UITestHelper without awaiting.
            UITestHelper.SetAuthenticationTypeAsync(authenticationType);
        }
        #endregion

        // https://forums.xamarin.com/discussion/112143/toggling-orientation-results-in-crash-with-an-error-in-calendar
        static void InitCalendarCrashFix()
        {
            // This if statement will never be called, but it will trick the linker into including these files
            // https://devblogs.microsoft.com/xamarin/new-ios-10-calendar-identifiers-cause-crash-when-upgrading-existing-apps/
            if (System.Environment.CurrentDirectory == "_never_POSSIBLE_")
            {
                new System.Globalization.ChineseLunisolarCalendar();
                new System.Globalization.HebrewCalendar();
                new System.Globalization.HijriCalendar();
                new System.Globalization.JapaneseCalendar();
                new System.Globalization.JapaneseLunisolarCalendar();
                new System.Globalization.KoreanCalendar();
                new System.Globalization.KoreanLunisolarCalendar();
                new System.Globalization.PersianCalendar();
                new System.Globalization.TaiwanCalendar();
                new System.Globalization.TaiwanLunisolarCalendar();
                new System.Globalization.ThaiBuddhistCalendar();
                new System.Globalization.UmAlQuraCalendar();
            }
        }
    }
}
