/*
 * A tab page view model that re-runs the inherited access eligibility check each time its tab is
 * shown, and again on app resume while the tab is shown. OnSwitchedTo and OnSwitchedFrom set and
 * clear a focus flag, and OnAppResume reads that flag to decide whether to re-check.
 */
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    public class UnlockDoorInfoViewModel : BaseUnlockDoorInfoPageViewModel, ITabSwitchedToAware, ITabSwitchedFromAware
    {
        /// <summary>
        /// Set by OnSwitchedTo and cleared by OnSwitchedFrom; it gates the re-check in OnAppResume.
        /// </summary>
        private bool _pageFocused;

        public UnlockDoorInfoViewModel(IBaseService baseService,
                                       IBluetoothProvider bluetoothProvider,
                                       IPermissionsService permissionsService,
                                       ILocationEnabledService locationEnabledService,
                                       ICaltetoLockService caltetoLockService,
                                       ITelemetryService telemetryService,
                                       IDeviceInfo deviceInfo)
            : base(baseService,
                   bluetoothProvider,
                   permissionsService,
                   locationEnabledService,
                   caltetoLockService,
                   telemetryService,
                   deviceInfo)
        {
        }

        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            _pageFocused = true;
            // Resets the inherited Bluetooth permission flag on each tab visit, before the check
            // runs.
            _bluetoothPermissionsAlreadyRequested = false;

            ShowLoader(false);

            await CheckAccessEligibility();

            // Runs only after the eligibility check has completed.
            AnalyticsService.ScreenViewTelemetry(GetType().Name, Translator[StringResources.UnlockDoorInfo_Title]);
        }

        public Task OnSwitchedFrom()
        {
            _pageFocused = false;
            return Task.CompletedTask;
        }

        public override async Task OnAppResume()
        {
            // Base resume logic runs first; the check is then skipped if another tab is showing.
            await base.OnAppResume();

            if (_pageFocused)
            {
                await CheckAccessEligibility();
            }
        }
    }
}
