/*
 * Shows the site maintenance popup unless it is already the active popup, using a one-slot
 * semaphore so the check and the presenting act as one step and concurrent callers cannot present
 * it twice.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class MaintanceModeService : IMaintanceModeService
    {
        private readonly IPopupService _popupService;
        /// <summary>
        /// An initial and maximum count of one lets only one CheckMaintanceMode call run its check
        /// at a time.
        /// </summary>
        private readonly SemaphoreSlim _maintanceModeSemaphore = new SemaphoreSlim(1, 1);

        public MaintanceModeService(IPopupService popupService)
        {
            _popupService = popupService;
        }

        public async Task CheckMaintanceMode()
        {
            await _maintanceModeSemaphore.WaitAsync();
            try
            {
                if (!(_popupService.ActivePresenterPopup is SiteMaintenancePopupPageViewModel))
                {
                    await _popupService.PresentPopup<SiteMaintenancePopupPageViewModel>(new NavigationParameters());
                }
            }
            finally
            {
                // Released in finally so that a failing PresentPopup does not leave later callers
                // waiting forever.
                _maintanceModeSemaphore.Release();
            }
        }
    }
}
