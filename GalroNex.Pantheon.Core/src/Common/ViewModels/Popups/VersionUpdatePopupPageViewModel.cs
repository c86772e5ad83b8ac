/*
 * Backs a version-update popup that sends the user to the app store page for the running platform.
 * GoToStoreCommand reads the iOS or Android link from the remote UI configuration and passes it to
 * the launcher. Any other platform throws NotSupportedException. The popup also refuses every
 * navigation away from itself.
 */
using System;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups
{
    public sealed class VersionUpdatePopupPageViewModel : BasePopupViewModel
    {
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly ILauncher _openAppStoreService;
        private readonly IDeviceInfo _deviceInfo;

        public VersionUpdatePopupPageViewModel(IBaseService baseService, IUiConfigurationRemoteService uiConfigurationRemoteService, ILauncher openAppStoreService, IDeviceInfo deviceInfo) :base(baseService)
        {
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            _openAppStoreService = openAppStoreService;
            _deviceInfo = deviceInfo;
            GoToStoreCommand = new CustomAsyncCommand(() => GoToStore());
        }

        public IAsyncCommand GoToStoreCommand { get; }

        private async Task GoToStore()
        {
            string appLink;
            
            // The link is looked up each time the command runs, so it uses whatever
            // UiConfiguration the remote service holds at that moment.
            if (_deviceInfo.Platform == DevicePlatform.iOS)
            {
                appLink = _uiConfigurationRemoteService.UiConfiguration.IPhoneAppLink;
            }
            else if (_deviceInfo.Platform == DevicePlatform.Android)
            {
                appLink = _uiConfigurationRemoteService.UiConfiguration.AndroidAppLink;
            }
            else
            {
                throw new NotSupportedException($"The {_deviceInfo.Platform} platform is not supported");
            }
            
            // TryOpenAsync reports through a bool whether the link could be opened; that result is
            // not used here, and the popup remains open in both cases.
            await _openAppStoreService.TryOpenAsync(appLink);
        }

        public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Always false, whatever the parameters, so navigation cannot close this popup.
            return Task.FromResult(false);
        }
    }
}
