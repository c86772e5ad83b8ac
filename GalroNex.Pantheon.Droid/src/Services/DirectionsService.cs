/*
 * Builds the list of map apps on this device that can show directions, and pairs each app with a
 * method that launches it. GetProviders checks for Google Maps by looking up its installed
 * package, and for Baidu Maps by asking whether its URI scheme can be opened. It adds a
 * DirectionsProvider for each app it finds. Each launcher puts the request's destination latitude
 * and longitude into that app's own URL.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Maps;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Droid.Services
{
    public class DirectionsService : IDirectionsService
    {
        public async Task<IEnumerable<DirectionsProvider>> GetProviders()
        {
            var providers = new List<DirectionsProvider>();

            // Google Maps is added before Baidu when both are present; an empty list means neither
            // app is available.
            if (await CanOpenGoogleMaps())
            {
                providers.Add(new DirectionsProvider(MapProvider.GoogleMaps, OpenGoogleMaps));
            }
            if (await CanOpenBaiduMaps())
            {
                providers.Add(new DirectionsProvider(MapProvider.Baidu, OpenBaiduMaps));
            }
            return providers;
        }

        Task<bool> CanOpenBaiduMaps()
        {
            return Launcher.CanOpenAsync("baidumap://map");
        }
        
        /// <summary>
        /// A missing package makes GetApplicationInfo throw NameNotFoundException, which is mapped
        /// to false; an app that is installed but disabled also gives false through Enabled.
        /// </summary>
        Task<bool> CanOpenGoogleMaps()
        {
            var context = Application.Context;

            try
            {
                var appInfo = context.PackageManager.GetApplicationInfo("com.google.android.apps.maps", 0);
                return Task.FromResult(appInfo.Enabled);
            }
            catch (PackageManager.NameNotFoundException)
            {
                return Task.FromResult(false);
            }
        }

        Task OpenBaiduMaps(DirectionsRequest directionsRequest)
        {
            // https://lbsyun.baidu.com/index.php?title=uri/introduction
            var uriString = $"baidumap://map/direction?destination={directionsRequest.Location.LatitudeString},{directionsRequest.Location.LongitudeString}&mode=driving&coord_type=wgs84";
            
            // The destination is passed as latitude,longitude with coord_type=wgs84, so the app
            // reads GPS-style coordinates, and the travel mode is always driving.
            return Launcher.OpenAsync(uriString);
        }

        Task OpenGoogleMaps(DirectionsRequest directionsRequest)
        {
            var context = Application.Context;
            var mapUri = Uri.Parse("https://www.google.com/maps/dir/?api=1&destination=" + directionsRequest.Location.LatitudeString + "," + directionsRequest.Location.LongitudeString);
            var mapIntent = new Intent(Intent.ActionView, mapUri);
            mapIntent.SetFlags(ActivityFlags.ClearTop);
            mapIntent.SetFlags(ActivityFlags.NewTask);

            // send only to google maps
            mapIntent.SetPackage("com.google.android.apps.maps");

            // Starting an activity from the application context needs the NewTask flag. The
            // returned task completes as soon as the intent is sent, not when the map app closes.
            context.StartActivity(mapIntent);
            return Task.CompletedTask;
        }
    }
}
