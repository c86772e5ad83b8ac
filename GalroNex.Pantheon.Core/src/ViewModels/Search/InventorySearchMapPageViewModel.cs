/*
 * Backs a map of inventory search results: on initialization it reads the availability request,
 * basket and contact languages from the navigation parameters. When a centre is picked, it opens a
 * popup and hands it three callbacks into this class. The update callback fetches that centre's
 * availability, stores it as the selected centre and returns a display model. The details and
 * availability callbacks read that stored centre and do nothing while none is set, so a fetch must
 * succeed before they act. Going back while a popup is open closes the popup instead of leaving
 * the page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class InventorySearchMapPageViewModel : BaseSearchResultsMapPageViewModel
    {
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;
        private CentreAvailabilityRequest _centreAvailabilityRequest;
        /// <summary>
        /// Set only by a successful fetch in UpdateDetailsInformationOnCentrePopUp and never
        /// cleared, so a failed later fetch leaves the previous centre selected.
        /// </summary>
        private CentreAvailability _selectedCentre;
        private List<ContactLanguage> _contactLanguages;
        private BookingItemModel _basket;

        public InventorySearchMapPageViewModel(
            IBaseService baseService,
            IMakeBookingCoordinator makeBookingCoordinator,
            IMapsRemoteService mapsRemoteService,
            IPermissionsService permissionsService,
            ILocationEnabledService locationEnabledService,
            IGeolocation geolocation,
            ICentreRemoteService centreRemoteService) :
            base(baseService, mapsRemoteService, permissionsService, locationEnabledService, geolocation,
                centreRemoteService)
        {
            _makeBookingCoordinator = makeBookingCoordinator;
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // A missing key leaves the field as it was; a present null request is still stored,
            // unlike the basket and languages below, which skip nulls.
            if (navigationParameters.TryGetValue(NavigationConstants.CentreAvailabilityRequest,
                out CentreAvailabilityRequest centreAvailabilityRequest))
            {
                _centreAvailabilityRequest = centreAvailabilityRequest;
            }

            if (navigationParameters.TryGetValue(NavigationConstants.Basket, out BookingItemModel basket))
            {
                if (basket is not null) _basket = basket;
            }

            if (navigationParameters.TryGetValue(NavigationConstants.ContactLanguages,
                out List<ContactLanguage> contactLanguages))
            {
                if (contactLanguages is not null) _contactLanguages = contactLanguages;
            }
        }

        public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // The first back press only dismisses the open popup and refuses navigation; a later
            // press with no popup falls through to the base check.
            if (PopupService.ActiveResultPopup != null)
            {
                PopupService.DismissActiveResultPopup();
                return Task.FromResult(false);
            }

            return base.CanNavigateFromAsync(navigationParameters);
        }

        private async Task ShowCentreDetailsAsync()
        {
            // Nothing is selected until a popup fetch has succeeded, so this returns without
            // navigating.
            if (_selectedCentre is null)
                return;

            // The using declaration disposes the loading scope when the method returns, after
            // navigation completes.
            using var load = Loading(false);

            var viewParams = new NavigationParameters
            {
                { NavigationConstants.CentreNumber, _selectedCentre.Centre.CentreNumber }
            };

            await NavigationService.NavigateAsync<CentreDetailsPageViewModel>(viewParams);
        }

        public async Task NavigateToAvailabilitySelectedCentre()
        {
            // Hands off to the booking coordinator only for a selected centre that is available
            // and whose opening date has passed; otherwise the call returns silently with no
            // message.
            if (_selectedCentre is not null && _selectedCentre.IsAvailable && _selectedCentre.Centre.IsOpenedDateInThePast)
            {
                using var load = Loading(true);

                await _makeBookingCoordinator.NavigateToAvailabilityPage(_selectedCentre.Centre,
                    _centreAvailabilityRequest, _contactLanguages, _basket);
            }
        }

        protected override async Task ShowCentreDetailsPopUp(int centreNumber)
        {
            // The popup is built on the main thread and gets the centre number plus delegates, so
            // it fetches its own details and triggers navigation back through this view model.
            await DeviceExtensions.InvokeOnMainThreadAsync(
                async () =>
                {
                    // Show popUp with the results as early as possible
                    await PopupService.ShowPopup<InventorySearchPopUpViewModel>(new NavigationParameters
                    {
                        { NavigationConstants.UpdateInformationCallback, new Func<int, Task<CentreItemModel>>(UpdateDetailsInformationOnCentrePopUp) },
                        { NavigationConstants.CentreNumber, centreNumber },
                        { NavigationConstants.NavigateToAvailabilityCallback, new Func<Task>(NavigateToAvailabilitySelectedCentre) },
                        { NavigationConstants.NavigateToDetailsCallback, new Func<Task>(ShowCentreDetailsAsync) }
                    });
                });
        }

        protected override async Task<CentreItemModel> UpdateDetailsInformationOnCentrePopUp(int centreNumber)
        {
            var response = await ProcessRequest(
                async () => await CentreRemoteService.GetAvailabilityForCentre(centreNumber,
                    _centreAvailabilityRequest));

            // A null or unsuccessful response returns an empty CentreItemModel and keeps any
            // earlier selection, so the navigation callbacks may then act on a different centre
            // than the one shown.
            if (response is { IsSuccessful: true })
            {
                _selectedCentre = response.Data;
                // Virtual office results hide the provisional pill, as in the results list; this
                // dereferences _centreAvailabilityRequest, so the page expects that parameter on
                // navigation.
                return _selectedCentre.ToCentreItem(
                    _centreAvailabilityRequest.ProductTypeId == GalroNex.Pantheon.Models.Models.Common.ProductType.VirtualOffice,
                    _centreAvailabilityRequest.From);
            }

            return new CentreItemModel();
        }
    }
}
