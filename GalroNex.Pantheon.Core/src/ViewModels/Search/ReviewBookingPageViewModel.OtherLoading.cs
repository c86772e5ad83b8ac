/*
 * Loads the data behind the booking review screen as it is navigated to: centre details first,
 * then either a temporary reservation plus telemetry on forward navigation, or availability
 * details on back navigation. GetInventoryLocationDetails either creates a new temporary
 * reservation from BookingSearchData, optionally resolving the inventory location from an
 * availability breakdown, or re-requests one keyed by the existing reservation id. It then derives
 * the room type and whether the room can be edited from the first slot. The payment helpers fill
 * the payment method lists and raise change notifications for the bindings that depend on them.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers.Booking;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Models;
using GalroNex.Pantheon.Models.Models.Accounts.Announcements;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.CompanyInformation;
using GalroNex.Pantheon.Models.Models.Booking.Cancellation;
using GalroNex.Pantheon.Models.Models.Booking.Notifications;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.TemporaryReservationResponse;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.PaymentDetails;
using GalroNex.Pantheon.Models.Requests.Bookings;
using GalroNex.Pantheon.Config;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.IocContainer;
using GalroNex.Pantheon.Core.Abstractions.Services;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Requests.Availability;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using static GalroNex.Pantheon.Diagnostics.TrackingConstants.BookingTracking;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        public override async Task OnNavigatingToAsync(INavigationParameters parameters, CancellationToken cancel)
        {
            // Tab switches skip all loading, so returning to this tab keeps whatever state is
            // already loaded.
            if (parameters.NavigationMode != NavigationMode.TabSelection)
            {
                await GetCentreDetails(parameters, cancel);

                // Forward navigation (any mode other than Back or TabSelection) lands here, and
                // the back branch below is its exact complement, so only one of the two runs.
                if (parameters.NavigationMode != NavigationMode.Back)
                {
                    await GetInventoryLocationDetails(cancel);

                    // Telemetry runs after the reservation step, so it sees that step's first
                    // slot, or null when no temporary reservation exists.
                    AnalyticsService.BookingLocationSearchReviewScreenTelemetry(Reservation, TemporaryReservation?.Slots
                        ?.FirstOrDefault());
                }

                if (parameters.NavigationMode == NavigationMode.Back)
                {
                    await GetAvailabilityDetails(parameters, cancel);
                }

                // The key may be absent, and the scroll happens only when it is present and true.
                if (parameters.TryGetValue(TrackingConstants.DeferredNavigationParameterKey, out bool isDeferred) && isDeferred)
                {
                    await ScrollToVoucherSection();
                }
            }
        }

        private async Task HandleBackNavigation(INavigationParameters parameters)
        {
            // A null parameters object fails this check and takes the else branch, so
            // ApplyNavigationParameters is then called with null.
            if (parameters?.NavigationMode == NavigationMode.Back)
            {
                // The reservation is added under this key before UpdateReservation and the
                // temporary booking call run, so the parameters hold the reference taken before
                // those steps.
                parameters.Add(TemporaryReservationConstants.OriginalReservationKey, Reservation);

                UpdateReservation();

                // Passing default means this request cannot be cancelled.
                await CreateTemporaryBookingForRescheduledBooking(default);
            }
            else
            {
                IsBackNavigation = true;
            }

            await ApplyNavigationParameters(parameters);
        }

        private async Task LoadAsync(INavigationParameters parameters, CancellationToken cancel)
        {
            // This is started without being awaited, so it runs alongside LoadReservationDetails
            // and may still be running when LoadAsync returns.
            LoadPaymentDetails(parameters, cancel).FireAndForgetSafeAsync();

            await LoadReservationDetails(parameters, cancel);
        }

        private async Task GetInventoryLocationDetails(CancellationToken cancel)
        {
            if (TemporaryReservation == null)
            {
                // The reservation's room configuration id is the starting value, and it is used as
                // is when the search has no inventory id.
                int? inventoryLocationId = Reservation.RoomConfigurationId;

                if (BookingSearchData.InventoryId.HasValue)
                {
                    var inventoryAvailabilityBreakdownRequest = new InventoryAvailabilityBreakdownRequest
                    {
                        CentreNumber = BookingSearchData.Centre.CentreNumber,
                        InventoryId = BookingSearchData.InventoryId.Value,
                        Date = BookingSearchData.StartDate,
                        NumberOfPeople = BookingSearchData.NumberOfPeople,
                        IncludeUnavailable = false
                    };

                    inventoryLocationId = await GetInventoryLocationIdFromInventoryAvailabilityBreakdown(inventoryLocationId,
                        inventoryAvailabilityBreakdownRequest, cancel);
                }

                var createTemporaryReservationRequest = GetCreateTemporaryReservationRequest(inventoryLocationId);

                var createTempBookingResult = await ProcessRequest(async () =>
                {
                    return await BookingsManager.CreateTemporaryReservation
                    (
                        null,
                        BlockType,
                        createTemporaryReservationRequest,
                        cancel
                    );
                });

                // A failed call, null data or an empty slot list leaves TemporaryReservation null,
                // which also skips the room type block further down.
                if (createTempBookingResult.IsSuccessful && createTempBookingResult.Data != null &&
                    createTempBookingResult.Data.Slots.Any())
                {
                    TemporaryReservation = createTempBookingResult.Data;

                    var timeSlot = TemporaryReservation.Slots.First();

                    IsOutOfHours = timeSlot.IsOutOfHours;

                    // The first slot's start time sets up the centre configuration and title, and
                    // the additional cost is updated after that setup.
                    await InitializeCentreConfigurationAndTitle(timeSlot.StartTime);

                    await UpdateAdditionalCost();
                }
            }
            else if (UserContext.IsCompanySetupCompleted)
            {
                // This path is reached only when a temporary reservation already exists. It sends
                // the reservation id with no request body.
                var createTempBookingResult = await ProcessRequest(async () =>
                    await BookingsManager.CreateTemporaryReservation
                    (
                        Reservation.ReservationId,
                        BlockType,
                        null,
                        cancel
                    )
                );

                // If the call fails, the previous temporary reservation is kept rather than
                // cleared.
                TemporaryReservation =
                    createTempBookingResult.IsSuccessful ? createTempBookingResult.Data : TemporaryReservation;
            }

            if (TemporaryReservation != null)
            {
                var timeSlot = TemporaryReservation.Slots.FirstOrDefault();

                if (timeSlot != null)
                {
                    // A missing product type or room configuration id becomes 0 here.
                    SelectedRoomType = SelectedRoomType.ToRoomTypeFromId(timeSlot.ProductTypeId ?? default,
                        timeSlot.RoomConfigurationId ?? default);

                    // Meeting rooms and event spaces are the only room types for which room
                    // editing is turned off.
                    CanEditRoom = SelectedRoomType != RoomType.MeetingRoom &&
                                  SelectedRoomType != RoomType.EventSpace;
                }

                UpdateBookingDetails();
            }
        }

        public async Task GetPaymentMethods(CancellationToken cancellationToken)
        {
            var response = await ProcessRequest(() => PaymentDetailsManager.GetPaymentMethods(UserContext.Contact.CompanyId,
                cancellationToken), null, true, false);

            // An empty or failed result leaves PaymentMethods and AreDirectPaymentMethodsAvailable
            // at their earlier values.
            if (response != null && response.IsSuccessful && response.Data.Any())
            {
                PaymentMethods = response.Data;
                AreDirectPaymentMethodsAvailable = true;
            }
            // These notifications are raised whether or not the request succeeded, so the bindings
            // re-read the current values either way.
            OnPropertyChanged(nameof(IsDefault));
            OnPropertyChanged(nameof(SelectedPaymentMethodCheckBoxes));
        }

        public async Task GetCentreDefaultPaymentMethod(CancellationToken cancellationToken)
        {
            var response = await ProcessRequest(() => PaymentDetailsManager.GetCentreDefaultPaymentMethods(UserContext.Contact.CompanyId,
                cancellationToken), null, true, false);

            // On failure, CentreDefaultPaymentMethods keeps its earlier value.
            if (response.IsSuccessful)
            {
                CentreDefaultPaymentMethods = response.Data;
            }
        }
    }
}
