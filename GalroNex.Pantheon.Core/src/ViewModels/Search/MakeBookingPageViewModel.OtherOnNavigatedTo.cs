/*
 * Prepares the booking search page: it loads the chosen centre or asks for a location, applies
 * navigation parameters, takes search defaults into the people count and room type, picks the
 * selected room from centre availability, and fetches free-trial discounted time slots. These
 * methods share the view model's state: `_centreModel`, `_deepBooking`, `_defaults`,
 * `_availabilityForCentre` and `TimeSlotDiscounts`. A deep booking, when present, takes priority
 * over the server defaults for the people count and training room configuration, and the booking's
 * own inventory is used as the selected room when availability lacks it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Authentication;
using GalroNex.Pantheon.Core.Abstractions.Authorization;
using GalroNex.Pantheon.Core.Abstractions.Configuration;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Device;
using GalroNex.Pantheon.Core.Abstractions.Logging;
using GalroNex.Pantheon.Core.Abstractions.Settings;
using GalroNex.Pantheon.Core.Abstractions.Storage;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Extensions.FreeTrial;
using GalroNex.Pantheon.Core.Localization;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Messages;
using GalroNex.Pantheon.Core.Messages.MenuItem;
using GalroNex.Pantheon.Core.Models;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Settings;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.Workspace;
using MonkeyCache;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel : BaseViewModel, IDeepLinkAware, IResumable
    {
        private async Task InitializeCentreAsync()
        {
            // A known centre is loaded and the location modal is shown only when neither a centre
            // model nor a centre number is set; `CentreNumber` wins over
            // `_centreModel.CentreNumber` when both exist.
            if (_centreModel != null || CentreNumber.HasValue)
            {
                await LoadCentreAsync(CentreNumber ?? _centreModel.CentreNumber);
            }
            else
            {
                await ShowLocationModal();
            }
        }

        private async Task LoadCentreAsync(int centreNumber, CancellationToken cancellationToken = new CancellationToken())
        {
            // Fetches only when `CentreNumber` is set; when called with the model's number while
            // `CentreNumber` is null, the existing `_centreModel` and display fields are kept
            // unchanged.
            if (CentreNumber.HasValue)
            {
                var response = await ProcessRequest(
                    () => _centresService.GetAsync(centreNumber, cancellationToken));
                // On a failed request the previous centre name and address stay as they were.
                if (response.IsSuccessful)
                {
                    _centreModel = response.Data;
                    CentreInformation = _centreModel.Name;
                    CentreAddress = _centreModel.Address;
                }
            }
        }

        /// <inheritdoc/>
        public override async Task OnNavigatedToAsync(INavigationParameters parameters)
        {
            // Parameters are applied before the loader is hidden, so the loader covers the booking
            // type change.
            await ApplyNavigationParametersAsync(parameters);
            ShowLoader(false);
        }

        private async Task ApplyNavigationParametersAsync(INavigationParameters parameters)
        {
            // The booking type index arrives as a string and is converted to an int before
            // `OnBookingTypeChanged` runs on the main thread; an empty or missing value leaves the
            // booking type alone.
            if (parameters.TryGetValue(NavigationParameters.BookingTypeIndex, out string bookingTypeIndex) &&
                !string.IsNullOrEmpty(bookingTypeIndex))
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() => OnBookingTypeChanged(Convert.ToInt32(bookingTypeIndex)));
            }
        }

        private async Task UpdateRoomConfigurationOptionsAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            var response = await ProcessRequest(() => _availabilityService.GetSearchDefaultsAsync(cancellationToken));
            if (response.IsSuccessful && response.Data != null)
            {
                _defaults = response.Data;
                // Server defaults fill the people count and room type only for a fresh search;
                // with a deep booking they are stored in `_defaults` but not applied.
                if (_deepBooking == null)
                {
                    NumberOfPeople = _defaults.NumberOfPeople;
                    if (RoomType == RoomType.Unknown)
                    {
                        // The backing field is written directly, so the dependent
                        // `ShouldShowTrainingRoomTypes` notification is raised by hand.
                        _roomType = RoomType.ToRoomTypeFromId(_defaults.WorkspaceTypeId);
                        OnPropertyChanged(nameof(ShouldShowTrainingRoomTypes));
                    }
                }
            }
            else if (_deepBooking != null)
            {
                // When defaults fail, a deep booking still supplies the people count from its
                // seats.
                NumberOfPeople = _deepBooking.Seats;
            }

            if (RoomType == RoomType.Training)
            {
                // Without a deep booking the configuration id falls back to 0.
                _trainingRoomConfigurationType = RoomType.GetTrainingRoomConfigurationType(_deepBooking?.RoomConfigurationId ?? 0);
                OnPropertyChanged(nameof(ShouldShowRoomConfigurations));
            }
        }

        private async Task RefreshAvailabilityForCentre(CancellationToken cancellationToken)
        {
            var rows = await GetInventoryAvailabilityAsync(cancellationToken);
            _availabilityForCentre = rows;
            // For an existing booking the room is looked up in availability by inventory id; if it
            // is absent, a room is built from the booking's description, centre, seats and
            // inventory id.
            if (Booking != null)
            {
                if (_availabilityForCentre != null &&
                    _availabilityForCentre.Exists(x => x.InventoryId == _deepBooking.InventoryId))
                {
                    SelectedRoom = _availabilityForCentre.First(x => x.InventoryId == _deepBooking.InventoryId);
                }
                else
                {
                    SelectedRoom = new InventoryAvailability
                    {
                        Name = Booking.InventoryDescription,
                        CentreNumber = Booking.CentreNumber,
                        Capacity = Booking.Seats,
                        InventoryId = Booking.InventoryId
                    };
                }

                // Caps the lower people limit at the room's capacity, e.g. capacity 4 with a limit
                // of 6 gives 4.
                _lowerPeopleCountLimit = Math.Min(SelectedRoom.Capacity, _lowerPeopleCountLimit);
            }
            else
            {
                SelectedRoom = _defaultRoom;
            }
        }

        private async Task CheckFreeTrialDiscounts()
        {
            // Banner and discounts are reset first so results from an earlier search don't linger
            // if this check finds nothing.
            ShouldShowDiscountsBanner = false;
            TimeSlotDiscounts = new List<TimeSlotDiscount>();
            UpdateFilters();
            // Takes the first discount with a known tier whose maximum, if any, fits the current
            // people count.
            var freeVisit = _discountsToApply.Find(x =>
                x.Tier != LeadSourceCodeType.Unknown &&
                (x.MaxNumberOfPeople == null || NumberOfPeople <= x.MaxNumberOfPeople));
            // A discount with a null maximum passes the find but fails this lifted comparison,
            // because `NumberOfPeople <= null` is false.
            if (RoomType != RoomType.CommunityRoom && freeVisit != null &&
                (NumberOfPeople <= freeVisit.MaxNumberOfPeople))
            {
                ShouldShowDiscountsBanner = true;
                var response = await ProcessRequest(
                    () => _bookingService.CheckDiscountedTimeSlotsAsync(
                        FreeTrialHelper.UpdateDateFilter(DateFilter),
                        GetTimeFilter(),
                        RoomType,
                        NumberOfPeople,
                        freeVisit.Tier));
                if (response.IsSuccessful && response.Data != null)
                {
                    await SortDiscounts(response.Data.Discounts);
                }
            }

            // Reassigns a new list with the same items, so the property gets a new reference after
            // `SortDiscounts` has run.
            TimeSlotDiscounts = new List<TimeSlotDiscount>(TimeSlotDiscounts);
        }

        /// <summary>
        /// Same flow as the parameterless overload but limited to one centre, and it keeps the
        /// discounts banner hidden even when a discount applies.
        /// </summary>
        private async Task CheckFreeTrialDiscounts(int centreNumber)
        {
            ShouldShowDiscountsBanner = false;
            TimeSlotDiscounts = new List<TimeSlotDiscount>();
            UpdateFilters();
            var freeVisit = _discountsToApply.Find(x =>
                x.Tier != LeadSourceCodeType.Unknown &&
                (x.MaxNumberOfPeople == null || NumberOfPeople <= x.MaxNumberOfPeople));
            if (RoomType != RoomType.CommunityRoom && freeVisit != null &&
                (NumberOfPeople <= freeVisit.MaxNumberOfPeople))
            {
                ShouldShowDiscountsBanner = false;
                var response = await ProcessRequest(
                    () => _bookingService.CheckDiscountedTimeSlotsAsync(
                        centreNumber,
                        FreeTrialHelper.UpdateDateFilter(DateFilter),
                        GetTimeFilter(),
                        RoomType,
                        NumberOfPeople,
                        freeVisit.Tier));
                if (response.IsSuccessful && response.Data != null)
                {
                    await SortDiscounts(response.Data.Discounts);
                }
            }

            TimeSlotDiscounts = new List<TimeSlotDiscount>(TimeSlotDiscounts);
        }
    }
}
