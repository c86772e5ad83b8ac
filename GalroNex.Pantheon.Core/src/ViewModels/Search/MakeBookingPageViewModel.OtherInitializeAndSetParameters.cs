/*
 * Holds the booking search page's start-up, parameter intake and discount/time helpers.
 * SetParameters copies any supplied navigation values into page state, and InitializeAsync then
 * turns that state into a CentreAvailabilityRequest. IsDateTimeEligible decides whether to jump
 * straight to a centre's availability page or, by returning true, to let InitializeAsync open the
 * inventory search results. UpdateDiscounts and PickTime build and refresh the TimeSlotDiscounts
 * list, and GetLtoForUserAsync sets HasLto, or hides the room picker for signed-out users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.ViewModels.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.AI;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Managers.PaymentMethod;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services.Analytics;
using GalroNex.Pantheon.Core.Services.Documents;
using GalroNex.Pantheon.Core.Support;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Workspace;
using GalroNex.Pantheon.Modules.Resources;
using GalroNex.Pantheon.Services.Analytics;
using Microsoft.Extensions.Options;
using MoneyFormatter;
using MoneyFormatter.Models;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class MakeBookingPageViewModel
        : BaseViewModel, IDeepLinkAware, IResumable
    {
        #region Overrides of BaseViewModel
        /// <summary>
        /// Every path except the one where all matching inventory is unavailable goes on to the
        /// eligibility check, and only an eligible request reaches the search results page.
        /// </summary>
        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            var request = GetCentreAvailabilityRequest();
            // Workspace types are fetched once, and only when the room picker is shown and nothing
            // has been loaded yet.
            if (IsRoomPickerVisible && InventoryAvailabilities == null)
            {
                InventoryAvailabilities =
                    await GetWorkspaceTypesAsync();
            }

            var matchingAvailabilities = GetMatchingInventoryAvailabilities();
            // A null result skips this check, so the search still goes ahead when there is nothing
            // to match against.
            if (matchingAvailabilities != null && matchingAvailabilities.All(IsInventoryUnavailable))
            {
                IsDateTimeAvailable = false;
            }
            else
            {
                // -1 covers both a missing room and a room without an inventory ID, and in either
                // case the request stays unfiltered.
                if ((SelectedRoom?.InventoryId ?? -1) != -1 && IsRoomPickerVisible)
                {
                    request.InventoryId = SelectedRoom.InventoryId;
                }

                UpdateContextualMessageAsync(request);
                // Location-search telemetry is recorded only when no centre has been chosen, so
                // the search is by location name.
                if (Centre == null)
                {
                    AnalyticsService.BookingLocationSearchClickTelemetry(request.ProductTypeId, request.Location.Name);
                }

                // The room is read from the _selectedRoom field here, while the request above used
                // the SelectedRoom property.
                var navigationParameters = new NavigationParameters
                {
                    [ParameterKeys.CentreAvailabilityRequest] = request,
                    [ParameterKeys.Centre] = Centre,
                    [ParameterKeys.ListOfCentres] = ListOfCentres,
                    [ParameterKeys.SelectedRoom] = _selectedRoom,
                    [ParameterKeys.TimeSlotDiscount] = SelectedTimeSlotDiscount
                };

                var eligibilityPassed =
                    await IsDateTimeEligible(request);

                if (eligibilityPassed)
                {
                    await NavigationService.NavigateAsyncWithLoggedParameters<InventorySearchResultsPageViewModel>(navigationParameters);
                    HideLoader();
                }
            }
        }
        #endregion

        #region BaseViewModel overrides

        /// <summary>
        /// Each key is optional and applied only if present, so values already on the page survive
        /// when a key is missing.
        /// </summary>
        public override void SetParameters(INavigationParameters parameters)
        {
            if (parameters == null)
            {
                return;
            }
            if (parameters.TryGetValue(ParameterKeys.SelectedWorkspaceType, out InventoryAvailability selectedWorkspaceType))
            {
                SelectedRoom = selectedWorkspaceType;
            }
            if (parameters.TryGetValue(ParameterKeys.NumberOfAttendees, out int attendeesOrWorkspaces))
            {
                NumberOfPeople = attendeesOrWorkspaces;
            }

            if (parameters.TryGetValue(ParameterKeys.selectedLocationType, out RoomType spaceType))
            {
                // The backing field is written directly, so the change is raised by hand under the
                // ParameterKeys.TypeOfRoom name.
                _roomType = spaceType;
                OnPropertyChanged(ParameterKeys.TypeOfRoom);
            }
            if (parameters.TryGetValue(ParameterKeys.IsRebook, out bool isDeepLink))
            {
                IsRebook = isDeepLink;
            }
            if (parameters.TryGetValue(ParameterKeys.SearchText, out string searchText))
            {
                // Search text is restored with suggestions hidden, so the list does not open over
                // a prefilled query.
                SearchWithSuggestionsContext.Text = searchText;
                SearchWithSuggestionsContext.SuggestionsVisible = false;
            }
        }
        #endregion
        /// <summary>
        /// Entries are appended to TimeSlotDiscounts without clearing it first, and each one is a
        /// new object with its three labels computed.
        /// </summary>
        private async Task UpdateDiscounts(IEnumerable<TimeSlotDiscount> timeSlotDiscounts)
        {
            ResponseData<Centre>? centreResponse = null;
            // The centre is re-fetched silently, looked up by CentreId, only when CentreNumber is
            // set; otherwise IsDiscountActive falls back to the Centre property.
            if (CentreNumber.HasValue)
            {
                centreResponse =
                    await ProcessRequest(() =>
                        _centresService.GetCentreAsync(CentreId, CancellationToken.None), isSilentRequest: true);
            }

            foreach (var discount in timeSlotDiscounts)
            {
                TimeSlotDiscounts.Add(new TimeSlotDiscount
                {
                    DiscountAppliedFrom = discount.DiscountAppliedFrom,
                    DiscountAppliedTo = discount.DiscountAppliedTo,
                    DiscountPercentage = discount.DiscountPercentage,
                    DiscountType = discount.DiscountType,
                    DiscountTypeLabel = DiscountTypeLabel(discount),
                    DiscountTimeRangeLabel = DiscountTimeRangeLabel(discount),
                    DiscountDescriptionLabel = DiscountDescriptionLabel(discount),
                    IsEnabled = IsDiscountActive(
                        discount,
                        centreResponse?.Data ?? Centre)
                });
            }
        }
        /// <summary>
        /// A failed response leaves HasLto unchanged, and RefreshLtoState runs only after a
        /// successful result.
        /// </summary>
        private async Task GetLtoForUserAsync(CancellationToken cancellationToken = default)
        {
            if (!_authenticationService.IsAuthenticated)
            {
                IsRoomPickerVisible = false;
                return;
            }

            // The loaded Centre's number takes priority over the CentreNumber property.
            int? centreNumber = Centre?.CentreNumber ?? CentreNumber;
            ResponseData<bool> ltoResponse = await ProcessRequest(async () =>
            {
                CentreAvailabilityRequest ltoRequest = GetCentreAvailabilityRequest();
                ltoRequest.CentreNumber = centreNumber;

                return await _timeSlotDiscountService.GetUserHasLtoAsync(ltoRequest, cancellationToken);
            }, isSilentRequest: true);

            if (ltoResponse.IsSuccessful)
            {
                HasLto = ltoResponse.Data;
                RefreshLtoState();
            }
        }

        /// <summary>
        /// The picker moves in 30-minute steps, with its range running from the current EndTime to
        /// one hour after StartTime.
        /// </summary>
        private async Task PickTime()
        {
            DateTime? time = await DateTimePicker.PickTime(
                Translator[TranslationConstants.SelectTime],
                Translator[TranslationConstants.ChooseTime],
                startTimeValue: null,
                dateRangeStartValue: EndTime,
                dateRangeEndValue: StartTime.AddHours(1),
                dateRangeMaxValue: DateTime.MaxValue,
                 stepSizeValue: 30
                );


            // Cancelling the picker changes nothing, and this branch reads TimeSlotDiscounts[0],
            // so the list needs at least one entry here.
            if (time.HasValue)
            {
                UpdateContextualMessageAsync(TimeSlotDiscounts[0]);
                // The date of EndTime is kept and only the time of day is taken from the pick; for
                // example, EndTime at 10:00 and a pick of 14:30 gives 14:30 on the same day.
                EndTime = new DateTime(EndTime.Year, EndTime.Month, EndTime.Day) + time.Value.TimeOfDay;
                GetParticularValueOfTimeSlotDiscounts(StartTime.TimeOfDay, EndTime.TimeOfDay);
                // The same items are put into a new list instance, so the setter receives a
                // different reference.
                TimeSlotDiscounts = new List<TimeSlotDiscount>(TimeSlotDiscounts);
            }
        }
        /// <summary>
        /// Returning false means this method has already dealt with the request, either by
        /// navigating or by marking the slot unavailable; true tells the caller to open the search
        /// results.
        /// </summary>
        private async Task<bool> IsDateTimeEligible(CentreAvailabilityRequest request)
        {
            // Without a known centre, either as an object or a number, no checks run and the
            // result is true.
            if (Centre != null || CentreNumber.HasValue)
            {
                ShowLoader();
                // Centre availability is refreshed before inventory availability, which can then
                // clear IsDateTimeAvailable.
                await RefreshCentreAvailabilityAsync();
                await UpdateInventoryAvailabilityAsync(request);

                if (IsDateTimeAvailable)
                {
                    List<WorkspaceAvailability> inventoryAvailability = await RetrieveAvailabilities();

                    if (inventoryAvailability.Count > 0)
                    {
                        // The selected room is passed only when not all centres are selected.
                        await _bookingManagementServices.NavigateToAvailabilityPage(Centre, request, ListOfCentres, !IsAllCentersSelected ? _selectedRoom : null);
                        HideLoader();

                        return false;
                    }

                    // No availabilities together with an existing Booking marks the date and time
                    // unavailable instead of searching.
                    if (Booking != null)
                    {
                        HideLoader(false);
                        IsDateTimeAvailable = false;
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
