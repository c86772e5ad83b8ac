/*
 * Serves as the launcher and deep-link entry activity. It shows a splash layout, waits one second,
 * makes sure the app container is initialized, then starts MainActivity. Incoming https links for
 * the listed hosts and links using the app's custom scheme arrive here through the intent filters.
 * On a cold start the link is also passed to the deep-link navigation service. In every case the
 * link's action and data are copied onto the MainActivity intent, and NoHistory drops the splash
 * from the back stack.
 */
using Android.App;
using Android.OS;
using Android.Content;
using System;
using System.Timers;
using GalroNex.Pantheon.Droid.Application;
using GalroNex.Pantheon.Core.Abstractions;
using DryIoc;
using GalroNex.Pantheon.Core.Navigation;
using Android.Runtime;
using AndroidX.Annotation;
using AndroidX.AppCompat.Widget;
using Android.Views;
using Java.IO;

namespace GalroNex.Pantheon.Droid
{
    [Activity(MainLauncher = true, NoHistory = true, Icon = "@mipmap/ic_launcher_hq", RoundIcon = "@mipmap/ic_launcher_round_hq", Theme = "@style/MainTheme.Launch", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Intent.ActionView },
              Categories = new[] { Intent.ActionView, Intent.CategoryDefault, Intent.CategoryBrowsable },
              DataScheme = "https",
              DataHost = "auth.example",
              DataPathPrefix = "/PasswordlessLogin/ReceiveSecureLink",
              AutoVerify = true)]
    [IntentFilter(new[] { Intent.ActionView },
              Categories = new[] { Intent.ActionView, Intent.CategoryDefault, Intent.CategoryBrowsable },
              DataScheme = "https",
              DataHost = "portal.example",
              AutoVerify = true)]
    [IntentFilter(new[] { Intent.ActionView },
                  Categories = new[] { Intent.ActionView, Intent.CategoryDefault, Intent.CategoryBrowsable },
                  DataScheme = "https",
                  DataHost = "identity-ui.example",
                  AutoVerify = true)]
    [IntentFilter(new[] { Intent.ActionView },
                  Categories = new[] { Intent.ActionView, Intent.CategoryDefault, Intent.CategoryBrowsable },
                  DataScheme = "https",
                  DataHost = "identity.example",
                  AutoVerify = true)]
    [IntentFilter(new[] { Intent.ActionView },
            Categories = new[] { Intent.ActionView, Intent.CategoryDefault, Intent.CategoryBrowsable },
            DataScheme = "com.galronex.hq",
            DataHost = "*",
            AutoVerify = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_splash);

            // With AutoReset false the timer fires once, 1000 ms after Start. Elapsed runs on a
            // thread-pool thread, not the UI thread.
            var splashDelay = new Timer
            {
                Interval = 1000,
                AutoReset = false
            };

            splashDelay.Elapsed += async (sender, e) =>
            {
                try
                {
                    var isApplicationWasStarted = true;

                    // A null container means initialization has not run in this process, as on a
                    // cold start from a link; a warm start skips it.
                    if (Core.Abstractions.Application.AppContainer.Instance == null)
                    {
                        isApplicationWasStarted = false;
                        await ApplicationInitializer.Initialize();
                    }

                    var appIntent = new Intent(this, typeof(MainActivity));

                    if (Intent.Action == Intent.ActionView && !string.IsNullOrWhiteSpace(Intent.DataString))
                    {
                        // Only on a cold start is the URI pushed into the deep-link navigation
                        // service here; a running app gets the action and data copied onto the
                        // MainActivity intent below.
                        if (!isApplicationWasStarted)
                        {
                            using (var scopedContainer = ResolverContext.OpenScope(Core.Abstractions.Application.AppContainer.Instance))
                                scopedContainer.Resolve<IDeepLinkingNavigation>()?.SetNavigationUri(new Uri(Intent.DataString));
                        }

                        appIntent.SetAction(Intent.ActionView);
                        appIntent.SetData(Intent.Data);
                    }

                    // If initialisation or the URI parse fails, the exception is logged and
                    // MainActivity is started without the link.
                    StartActivity(appIntent);
                }
                catch (Exception ex)
                {
                    // Any failure still launches MainActivity, without link data, so the user is
                    // not left on the splash screen.
                    Android.Util.Log.Error("SplashActivity", ex.ToString());
                    StartActivity(new Intent(this, typeof(MainActivity)));
                }
            };

            splashDelay.Start();
        }
    }

    /// <summary>
    /// These methods reference AppCompat dialog views and their Click and Activated members. With
    /// Preserve on all members, the Xamarin linker keeps those types and members instead of
    /// stripping them.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class LinkerPleaseInclude
    {
        public void Include(AlertDialogLayout l)
        {
            l.Click += (sender, e) => { l.Activated = !l.Activated; };
        }

        public void Include(DialogTitle l)
        {
            l.Click += (sender, e) => { l.Activated = !l.Activated; };
        }

        public void Include(ButtonBarLayout l)
        {
            l.Click += (sender, e) => { l.Activated = !l.Activated; };
        }

    }
}
