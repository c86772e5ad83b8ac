/*
 * Opens the Android application details settings screen for this app's own package.
 */
using Android.App;
using Android.Content;
using Android.Net;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Droid.Services;

public class AppSettingsLauncherServiceDroid : IAppSettingsLauncherService
{
    public void OpenSettings()
    {
        var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings);
        // NewTask is required because the activity is started from the application context rather
        // than from an activity.
        intent.AddFlags(ActivityFlags.NewTask);
        // Builds a package: URI from this app's package name, which selects this app's details
        // page.
        Android.Net.Uri uri = Android.Net.Uri.FromParts("package", Xamarin.Essentials.AppInfo.PackageName, null);
        intent.SetData(uri);
        Application.Context.StartActivity(intent);
    }
}
