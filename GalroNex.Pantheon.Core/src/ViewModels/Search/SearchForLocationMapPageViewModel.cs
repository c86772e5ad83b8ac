/*
 * Runs a map search-results page on which picking a centre opens a details popup, from which the
 * user can go on to that centre's full details screen. The popup receives a callback that fetches
 * the centre by number and caches it in _selectedCentre, and a closing action that navigates using
 * that cached centre. Navigation therefore only happens after a fetch has succeeded. Leaving the
 * page while a result popup is open closes the popup instead.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Home;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class SearchForLocationMapPageViewModel : BaseSearchResultsMapPageViewModel
    {
        private readonly ICenterCoordinator _centerCoordinator;
        /// <summary>
        /// Written only by a successful fetch, so a failed later fetch leaves the previously
        /// fetched centre in place.
        /// </summary>
        private Centre _selectedCentre;


        public SearchForLocationMapPageViewModel(IBaseService baseService, ICenterCoordinator centerCoordinator,
            IMapsRemoteService mapsRemoteService, IPermissionsService permissionsService, ILocationEnabledService locationEnabledService,
            IGeolocation geolocation, ICentreRemoteService centreRemoteService)
            : base(baseService, mapsRemoteService, permissionsService, locationEnabledService, geolocation, centreRemoteService)
        {
            _centerCoordinator = centerCoordinator;
        }

        public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // The first back request with a popup open only dismisses it and cancels navigation;
            // the next request falls through to the base check.
            if (PopupService.ActiveResultPopup != null)
            {
                PopupService.DismissActiveResultPopup();
                return Task.FromResult(false);
            }

            return base.CanNavigateFromAsync(navigationParameters);
        }

        protected override async Task ShowCentreDetailsPopUp(int centreNumber)
        {
            // Popup display is marshalled onto the main thread because it touches the UI.
            await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            {
                await PopupService.ShowPopup<SearchForLocationPopUpViewModel>(new NavigationParameters
                {
                    { NavigationParametersConstants.UpdateOverviewSearchResult, (Func<int, Task<CentreItemModel>>)UpdateDetailsInformationOnCentrePopUp },
                    { NavigationParametersConstants.CenterNumber, centreNumber },
                    { NavigationParametersConstants.ClosingPopupAction, (Func<Task>)(()=> GoToCentreDetails()) }
                });
            });
        }

        protected override async Task<CentreItemModel> UpdateDetailsInformationOnCentrePopUp(int centreNumber)
        {
            var result = await ProcessRequest(async () => await CentreRemoteService.GetCentreByCentreNumber(centreNumber));

            // A null or failed result yields an empty model and leaves _selectedCentre unchanged.
            if (result != null && result.IsSuccessful)
            {
                _selectedCentre = result.Data;

                return HomeMapper.ToCentreItem(_selectedCentre);
            }

            return new CentreItemModel();
        }

        private async Task GoToCentreDetails()
        {
            // Does nothing when no centre has been fetched yet.
            if (_selectedCentre != null)
            {
                ShowLoader();
                await _centerCoordinator.NavigateToCentreDetails(_selectedCentre.CentreNumber);

                HideLoader();
            }
        }
    }
}
