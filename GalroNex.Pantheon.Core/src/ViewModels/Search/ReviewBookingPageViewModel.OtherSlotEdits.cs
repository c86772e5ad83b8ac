/*
 * Handles edits to a single slot on the booking review screen: changing its meeting room, head
 * count or time, re-checking its availability, and sending the user to company setup or card
 * entry. Each slot-edit method first stores the slot in SelectedTimeSlotForNavigate and then opens
 * a picker or edit page. That page's confirm command (InventorySelectionChangedAsync or
 * HeadCountSelectionChangedAsync) runs later and receives only the chosen value, so the shared
 * field is how it knows which slot to change. The availability check either swaps the slot in
 * Slots for the server's copy or flags it unavailable, and then refreshes the booking summary on
 * the main thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Interfaces;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Defaults;
using GalroNex.Pantheon.Core.Abstractions.Services;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Common.Services.Location;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Models.Core;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services.Diagnostics;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Generic;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Diagnostics.Interfaces;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Amenities;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.CentreSearch;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Customer;
using GalroNex.Pantheon.Models.Models.Reservations;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        #region Methods

        /// <summary>
        /// Asks the workspace service which meeting rooms fit the slot's time range and head count,
        /// then opens a single-selection picker of them. If the request fails, no picker opens.
        /// Reservation.MeetingRoomTypeId and the slot's start and end times are read with .Value,
        /// so they must be set.
        /// </summary>
        private async Task ChangeMeetingRoomAsync(TimeSlot timeSlot)
        {
            // The picker's confirm command gets only the chosen room, so the slot being edited is
            // remembered here.
            SelectedTimeSlotForNavigate = timeSlot;

            var request = new InventoryAvailabilityRequest
            {
                InventoryTypeId = Reservation.MeetingRoomTypeId.Value,
                RoomConfigurationId = Reservation.RoomConfigurationId,
                NumberOfPeople = timeSlot.NumberOfPeople,
                From = timeSlot.StartTime.Value,
                To = timeSlot.EndTime.Value,
                SlotId = timeSlot.Id,
                TemporaryReservationId = TemporaryReservation.Id
            };

            ShowLoader(true);

            var response = await ProcessRequest( () => WorkspaceService.GetAvailableMeetingRooms(request));

            // The loader is hidden before the result is checked, so it closes on both success and
            // failure.
            HideLoader();

            if (response.IsSuccessful)
            {
                // Rooms the service returns with AreAvailable false are dropped and never shown.
                var filteredMeetingRooms = response.Data.Where(r => r.AreAvailable).ToList();

                // An "any room" entry with InventoryId 0 always heads the list, so the picker has
                // at least one choice even when no room is available.
                var meetingRooms = new List<AvailableInventoryInfo>
                {
                    new AvailableInventoryInfo
                    {
                        InventoryName = Translator[i18n.Keys.AnyRoom],
                        InventoryId = 0
                    }
                };

                meetingRooms.AddRange(filteredMeetingRooms);

                // Preselects the slot's current room. A slot with InventoryId 0 matches the "any
                // room" entry. If the slot's room is not in the filtered list, the selection falls
                // back to the first entry, which is "any room".
                var selectedMeetingRoom = meetingRooms.Find(r => r.InventoryId == timeSlot.InventoryId);

                if (selectedMeetingRoom is null)
                    selectedMeetingRoom = meetingRooms.FirstOrDefault();

                // The factory returns the list built above instead of fetching again. An item
                // shows as selected when Equals matches it to selectedMeetingRoom.
                var parameters = new PickerParameters
                {
                    ItemsSourceFactory = () => Task.FromResult(ResponseData<IEnumerable>.Success(meetingRooms)),
                    TitleSelector = obj => ((AvailableInventoryInfo)obj).InventoryName,
                    CheckIsSelectedFunc = obj => Equals(selectedMeetingRoom, (AvailableInventoryInfo)obj),
                    DataSelectionConfirmed =
                        new CustomAsyncCommand<AvailableInventoryInfo>(InventorySelectionChangedAsync)
                };

                await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(
                    new NavigationParameters
                    {
                        { NavigationKeys.Title, Translator.Translate(i18n.Keys.ChangeRoomReview, null, LetterCase.Upper) },
                        { NavigationKeys.Parameters, parameters },
                        { NavigationKeys.IsContentScrollable, false },
                        { NavigationKeys.ButtonTitle, Translator.Translate(i18n.Keys.Confirm, null, LetterCase.Upper) }
                    });
            }
        }

        /// <summary>
        /// Opens a quantity picker starting at the slot's current head count. It is bounded from 1
        /// up to the selected room's capacity, and the chosen number goes to
        /// HeadCountSelectionChangedAsync.
        /// </summary>
        private async Task ChangeNumberOfPeopleAsync(TimeSlot timeSlot)
        {
            SelectedTimeSlotForNavigate = timeSlot;

            var headCount = new QuantityPickerParameters
            {
                DataSelectionConfirmed = new Command<int>(HeadCountSelectionChangedAsync),
                Value = SelectedTimeSlotForNavigate.NumberOfPeople,
                MaxValue = SelectedTimeSlotForNavigate.SelectedRoomCapacity,
                MinValue = 1,
                Description = SelectedTimeSlotForNavigate.RoomType?.Description
            };


            var parameters = new NavigationParameters
            {
                { NavigationKeys.Parameters, headCount },
                { NavigationKeys.Title, Translator.Translate(i18n.Keys.ChangeRoomReview, null, LetterCase.Upper) }
            };

            await NavigationService.NavigateAsync<Common.ViewModels.Picker.QuantityPickerPageViewModel>(parameters);
        }

        private async Task ChangeTimeSlotAsync(TimeSlot timeSlot)
        {
            // Stored before navigating so the time-slot edit flow knows which slot it is changing.
            SelectedTimeSlotForNavigate = timeSlot;

            await NavigateToTimeSlotEditAsync(timeSlot);
        }

        private async Task NavigateToCompanySetupAsync()
        {
            // Uses the reservation's centre, or the offer centre when there is no reservation; the
            // country code is null if neither is set.
            var centre = Reservation?.Centre ?? CentreWithOffers?.CentreDetails;

            // When company setup is already complete, the existing details are opened for editing
            // with HasInaccuracies set. FiscalStatus is the fiscal status type whose Id equals
            // CompanySetupParameters.VatCode, or null if none matches or FiscalStatuses is null.
            if (UserContext.IsCompanySetupCompleted)
            {
                var parameters = new NavigationParameters
                {
                    { NavigationKeys.HasInaccuracies, true },
                    {NavigationKeys.CountryCode, centre?.Address?.CountryIsoCode},
                    { NavigationKeys.CompanySetupParameters, CompanySetupParameters },
                    { NavigationKeys.FiscalCode, CompanyFiscalCode },
                    { NavigationKeys.FiscalStatuses, FiscalStatuses },
                    { NavigationKeys.FiscalStatus, FiscalStatuses?.Types.Find(type => type.Id == CompanySetupParameters.VatCode) }
                };

                await NavigationService.NavigateAsyncWithLoggedParameters<EditCompanyDetailsPageViewModel>(parameters);

                return;
            }

            // When setup is not complete, the account-creation page opens instead, with the
            // reservation's centre number and an upper-cased title.
            await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>(new NavigationParameters
            {
                { NavigationKeys.HasInaccuracies, true },
                {NavigationKeys.CountryCode, centre?.Address?.CountryIsoCode},
                { NavigationKeys.CentreId, ReservationCentreNumber },
                { NavigationKeys.Title, Translator.Translate(i18n.Keys.CreateAccount).ToUpper() }
            });
        }

        /// <summary>
        /// Opens the add-card flow from the review-booking scenario. Only the add-new-card option
        /// is offered when there are no cards or when no card has a valid mandate. For example,
        /// with two cards where one has HasValidMandate true, the flag is false.
        /// </summary>
        private async Task HasNoPaymentCardFunction_AddCard()
        {
            var parameters = new NavigationParameters
            {
                { NavigationKeys.IsNonePaymentMethodAvailable, true },
                { NavigationKeys.IsReviewPaymentMethodAvailable, true },
                { NavigationKeys.IsOnlyAddNewCardOptionAvailable, PaymentCards.IsNullOrEmpty() || PaymentCards.All(c=>c.HasValidMandate == false) },
                { NavigationKeys.CentreId, ReservationCentreNumber }
            };

            await PaymentService.NavigateToAddCardPage(parameters, PaymentNavigationScenario.ReviewBooking, false, BillingAddressPageStatus.None);
        }

        private async Task CheckTimeSlotAvailabilityAsync(TimeSlot timeSlot)
        {
            ShowLoader(true);

            // When the slot has no configuration type or product type, the reservation's room
            // configuration and meeting room type are used.
            var request = new AvailabilityCheckRequest
            {
                From = timeSlot.StartTime.Value.WithTime(timeSlot.StartTime.Value),
                To = timeSlot.EndTime.Value.WithTime(timeSlot.EndTime.Value),
                NumberOfPeople = timeSlot.NumberOfPeople,
                InventoryId = timeSlot.InventoryId,
                SlotId = timeSlot.Id,
                InventoryConfigurationTypeId = timeSlot.InventoryConfigurationTypeId ?? Reservation.RoomConfigurationId,
                ProductTypeId = timeSlot.ProductTypeId ?? Reservation.MeetingRoomTypeId
            };

            // Without a temporary reservation no availability call is made, and the loader shown
            // above is hidden directly on this path.
            if (TemporaryReservation != null)
            {
                // The availability check runs against the current temporary reservation.
                var response = await TemporaryReservationService.GetAvailability(TemporaryReservation.Id, request);

                HideLoader();

                if (response.IsSuccessful)
                {
                    // The server returns a new slot object, so it is expanded and given the
                    // duration the user had picked before it replaces the old slot at the same
                    // index in Slots.
                    response.Data.IsExpanded = true;
                    response.Data.SelectedDuration = timeSlot.SelectedDuration;
                    Slots[Slots.IndexOf(timeSlot)] = response.Data;
                    UpdateTimeSlot(timeSlot, false);
                    // Telemetry is sent only when the slot was confirmed available.
                    AnalyticsService.BookingLocationSearchTimeslotAddedTelemetry(Reservation, SearchParameters, timeSlot);
                }
                else if (response.Status == ResponseStatus.Unavailable)
                {
                    // On an Unavailable response the slot keeps its place but is flagged
                    // unavailable, not out of hours. Here Slots[Slots.IndexOf(timeSlot)] is
                    // timeSlot itself, so the slot is given a fresh random Id. Any other failure
                    // status leaves the slot unchanged.
                    timeSlot.IsUnavailable = true;
                    timeSlot.IsOutOfHours = false;
                    Slots[Slots.IndexOf(timeSlot)].Id = Guid.NewGuid().ToString();
                    UpdateTimeSlot(timeSlot, false);
                }
            }
            else
            {
                HideLoader();
            }

            // Runs after every branch, including the no-temporary-reservation path, so the summary
            // reflects whatever state the slot ended in.
            await DeviceExtensions.InvokeOnMainThreadAsync(UpdateBookingSummaryAsync);
        }

        #endregion
    }
}
