/*
 * Checks whether the device can supply a location, and can offer the user a shortcut to the system
 * location settings. Both operations use the application context, so the settings screen must be
 * launched as a new task.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Locations;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;

namespace GalroNex.Pantheon.Droid.Services
{
    public class LocationEnabledService : ILocationEnabledService
    {
        private readonly IDialogService _dialogService;
        private readonly ITranslator _translator;

        private Context _context => global::Android.App.Application.Context;

        public LocationEnabledService(IDialogService dialogService, ITranslator translator)
        {
            _dialogService = dialogService;
            _translator = translator;
        }

        public bool IsLocationEnabled()
        {
            var locationManager = (LocationManager)_context.GetSystemService(Context.LocationService);

            // Location counts as enabled if either the GPS provider or the network provider is on;
            // only both off returns false.
            return locationManager.IsProviderEnabled(LocationManager.GpsProvider) ||
                   locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
        }

        public async Task SuggestOpenLocationSettings(string message)
        {
            // The settings screen opens only when the dialog returns true, which is taken to be
            // the Settings button; Cancel does nothing.
            if (await _dialogService.DisplayAlertAsync(_translator["PERMISSIONS.DIALOG.TITLE"], message, _translator.Translate("PERMISSIONS.DIALOG.SETTINGS"), _translator.Translate("PERMISSIONS.DIALOG.CANCEL")))
            {
                var intent = new Intent(global::Android.Provider.Settings.ActionLocationSourceSettings);
                intent.AddFlags(ActivityFlags.NewTask);
                _context.StartActivity(intent);
            }
        }
    }
}
