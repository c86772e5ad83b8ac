/*
 * Reports whether Google Play services are usable on the device. The check runs again on every
 * read of IsAvailable and passes only for ConnectionResult.Success.
 */
using Android.App;
using Android.Gms.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Droid.Services
{
    public class GooglePlayServicesAvailability : IGooglePlayServicesAvailability
    {
        public bool IsAvailable => CheckAvailability();

        bool CheckAvailability()
        {
            return GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Application.Context) == ConnectionResult.Success;
        }
    }
}
