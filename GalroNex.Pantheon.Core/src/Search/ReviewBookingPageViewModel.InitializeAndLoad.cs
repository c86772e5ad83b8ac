/*
 * Runs the review booking page's navigation lifecycle: it reads incoming navigation parameters
 * into recurrence, host and payment state, loads page data, and decides whether the user may
 * leave. InitializeAsync starts the account-detail reading in the background and awaits only the
 * search result loading. OnNavigatedToAsync ignores tab switches and always refreshes navigation
 * data first. After that it loads data on forward arrival or handles the return on back
 * navigation. Leaving backwards stops the countdown and releases the temporary reservation, and
 * CanNavigateAsync may ask the user to confirm before that happens.
 */
using GalroNex.Pantheon.Api;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Auth;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Helpers;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Models;
using GalroNex.Pantheon.Core.Models.Center;
using GalroNex.Pantheon.Core.Models.Every;
using GalroNex.Pantheon.Core.Models.Menu;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Popups.PopupModels.BottomBarPopup;
using GalroNex.Pantheon.Core.Search.Components;
using GalroNex.Pantheon.Core.Search.Data;
using GalroNex.Pantheon.Core.Search.Helpers;
using GalroNex.Pantheon.Core.Search.Manager.Interfaces;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Base.MultiColumnCalendar.Components;
using GalroNex.Pantheon.Core.ViewModels.Common;
using GalroNex.Pantheon.Core.ViewModels.MapSearch;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Search;
using GalroNex.Pantheon.Core.Views.Base;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Enums.Booking;
using GalroNex.Pantheon.Models.Enums.Booking.Recurrence;
using GalroNex.Pantheon.Models.Enums.Services;
using GalroNex.Pantheon.Models.Enums.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Bookings;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.DayPasses;
using GalroNex.Pantheon.Models.Models.Desks;
using GalroNex.Pantheon.Models.Models.Nudge;
using GalroNex.Pantheon.Models.Models.Search;
using GalroNex.Pantheon.Models.Models.Search.Request;
using GalroNex.Pantheon.Models.Models.Search.Response;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.VirtualOffice;
using GalroNex.Pantheon.Models.Models.Visitors;
using GalroNex.Pantheon.Models.Payments;
using Microsoft.Extensions.Options;
using Rg.Plugins.Popup.Pages;

namespace GalroNex.Pantheon.Core.Search
{
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        public async Task InitializeAsync(Navigation.INavigationParameters parameters, CancellationToken cancellationToken)
        {
            // Not awaited, so the parameter handling below can still be running, or fail
            // separately, while search result details load; awaiting InitializeAsync does not wait
            // for it.
            LoadAccountDetailsAsync(parameters, cancellationToken).FireAndForgetSafeAsync();
            await LoadSearchResultDetailsAsync(parameters, cancellationToken);
        }

        public async Task OnNavigatedFromAsync(Navigation.INavigationParameters parameters)
        {
            // On back navigation, the booking reference is handed back through the parameters
            // before the countdown stops and the reservation is released; any other mode only
            // marks that the page was left forwards.
            if (parameters.NavigationMode == NavigationMode.Back)
            {
                parameters.Add(NavigationConstants.BookingReference, _bookingReference);
                StopCountDown();

                // A default token means the release cannot be cancelled through a token.
                await ReleaseTemporaryReservationAsync(default);
            }
            else
            {
                _isNavigatedForward = true;
            }

            // Runs after either branch, so navigation state is saved on every exit.
            await SaveNavigationStateAsync(parameters);
        }

        /// <summary>
        /// Checks run in order and the first match wins. The page can be left freely when a booking
        /// reference exists or the countdown is not running, then when SkipLeaveConfirmation is
        /// true. Otherwise, back navigation asks through a popup and other modes defer to
        /// ConfirmNavigationAsync. Example: timer running, no reference, back mode, user confirms,
        /// so the result is true.
        /// </summary>
        public async Task<bool> CanNavigateAsync(Navigation.INavigationParameters parameters)
        {
            if (!string.IsNullOrWhiteSpace(_bookingReference) || !_countDownTimer.IsRunning)
            {
                return true;
            }

            if (parameters.TryGetValue(NavigationConstants.SkipLeaveConfirmation, out bool skipLeaveConfirmation) && skipLeaveConfirmation)
            {
                return true;
            }

            if (parameters.NavigationMode == NavigationMode.Back)
            {
                var popupParameters = new Navigation.NavigationParameters
                {
                    [NavigationConstants.Title] = Translator[BookingProcessHelper.LeaveBookingTitleKeyName]
                };

                var isConfirmed = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);

                // When an existing booking is under review and the user confirms, pages are
                // removed from the stack up to MakeBookingPageViewModel.
                if (_booking is not null && isConfirmed)
                {
                    NavigationService.RemoveFromStackTill<MakeBookingPageViewModel>();
                }

                return isConfirmed;
            }

            return await ConfirmNavigationAsync(parameters);
        }

        public async Task OnNavigatedToAsync(Navigation.INavigationParameters parameters, CancellationToken cancellationToken)
        {
            // Tab switches return before any data refresh.
            if (parameters.NavigationMode == NavigationMode.TabSelection)
            {
                return;
            }

            await UpdateNavigationDataAsync(parameters, cancellationToken);

            // Back navigation skips the full reload and only runs the back-specific handling, both
            // after navigation data is updated.
            if (parameters.NavigationMode != NavigationMode.Back)
            {
                await LoadDataAsync(cancellationToken);
            }

            if (parameters.NavigationMode == NavigationMode.Back)
            {
                await HandleBackNavigationAsync(parameters, cancellationToken);
            }
        }

        /// <summary>
        /// Every parameter is optional, and each key that is present updates its own piece of state
        /// independently of the others.
        /// </summary>
        private async Task LoadAccountDetailsAsync(Navigation.INavigationParameters parameters, CancellationToken cancellationToken)
        {
            if (parameters.TryGetValue(FacilityBookingPageViewModel.ReccurenceTypeItemKeyName, out BookingRecurrenceTypeItem recurrenceTypeItem))
            {
                SelectedReccurenceItem = recurrenceTypeItem;
                // The displayed text is the enum member's name as produced by ToString.
                SelectedReccurenceText = SelectedReccurenceItem.BookingRecurrenceType.ToString();

                // Recurrence parameters are refreshed only after the selected item and its text
                // are set.
                await UpdateSelectedRecurrenceParametersAsync(cancellationToken);
            }

            if (parameters.TryGetValue(ReserveDayPassesService.TeamMemberModelMessageKeyName, out TeamMemberModel teamMemberModel))
            {
                SetSelectedHost(teamMemberModel.Id, teamMemberModel.PersonalName.FirstName, teamMemberModel.PersonalName.LastName);
            }

            if (parameters.TryGetValue(BookingProcessHelper.PaymentMethodKeyName, out PaymentItemViewModel paymentMethod))
            {
                PaymentMethod = paymentMethod;

                // Setting the payment image is marshalled to the main thread because this method
                // runs in the background.
                await DeviceExtensions.InvokeOnMainThreadAsync(SetPaymentMethodImage);
            }

            if (parameters.TryGetValue(BookingProcessHelper.BilledCardKeyName, out PaymentCard billedCard))
            {
                // Copies the current list, or starts an empty one when it is null. It appends the
                // billed card as a BillMyCompany entry and then reassigns the property rather than
                // changing the list in place.
                var companyCard = BilledContactsPayments?.ToList() ?? new List<GetPaymentMethodResponse>();

                companyCard.Add(new GetPaymentMethodResponse { PaymentCard = billedCard, PaymentMethodType = PaymentMethodType.BillMyCompany });

                BilledContactsPayments = companyCard;

                PaymentMethod = new PaymentItemViewModel(billedCard, Translator);

                IsSlectedBillMyCompany = true;

                // These derived properties are raised explicitly after the payment method changes.
                OnPropertyChanged(nameof(PaymentMethodImageSource));
                OnPropertyChanged(nameof(SelectedPaymentMethodTitle));

                await DeviceExtensions.InvokeOnMainThreadAsync(SetPaymentMethodImage);
            }

            if (parameters.TryGetValue(BookingProcessHelper.SelectedAvailableCardKeyName, out bool isSelectedAvailableCard) && isSelectedAvailableCard)
            {
                AddCompanyDetailsVisible = false;
            }

            if (parameters.TryGetValue(BookingProcessHelper.MakeBooking, out bool isMakeBooking) && isMakeBooking)
            {
                // Timeslots are recalculated only when the MakeBooking flag is present and true.
                await RecurrenceTimeslotsChanged(cancellationToken);
            }
        }

        private async Task LoadDataAsync(CancellationToken cancellationToken)
        {
            ShowLoader(false);

            // If any slot is flagged for add-to-slots, the flow redirects and the rest of the
            // loading is skipped.
            if (TemporaryReservation?.Slots is not null && TemporaryReservation.Slots.Any(x => x.IsAddToSlotsSelected))
            {
                await RedirectToAddToSlotsFlowAsync();
                return;
            }

            // Not awaited, so host data loads alongside the work below.
            GetHostsDataAsync(default);

            // Only a completed company setup also fetches payment methods. Without it, invoice
            // contacts and card details are fetched and the add-company-details section is shown.
            // Each Task.WhenAll runs its fetches concurrently.
            if (UserContext.IsCompanySetupCompleted)
            {
                await Task.WhenAll(GetInvoiceContactsAsync(cancellationToken),
                    GetPaymentMethodsAsync(cancellationToken),
                    GetAddNewCompanyPaymentCardDetailsDataAsync(cancellationToken));
            }
            else
            {
                await Task.WhenAll(GetInvoiceContactsAsync(cancellationToken),
                    GetAddNewCompanyPaymentCardDetailsDataAsync(cancellationToken));

                AddCompanyDetailsVisible = true;
            }

            await SetMemberTypeAsync();

            // This is a nullable bool that is null when there is no reservation, so
            // GetValueOrDefault treats that case as false. The countdown starts only with a card
            // centre number and a completed company setup.
            var hasCardCentreNumber = TemporaryReservation?.CardCentreNumber.HasValue;

            if (hasCardCentreNumber.GetValueOrDefault() && UserContext.IsCompanySetupCompleted)
            {
                await ShowCountDownAsync(cancellationToken);
            }

            // An existing booking pre-fills the reference, services, host, invoice contact and
            // first slot, and hides add-to-slots.
            if (_booking is not null)
            {
                IsAddToSlotsVisible = false;
                PurchaseOrderReference = _booking.PurchaseOrderReference;
                _bookedServices = _booking.BookedServices;
                SelectedHost = _booking.HostContact;
                SelectedInvoiceContact = _booking.InvoiceContact;
                SelectedTimeSlotForNavigate = TemporaryReservation.Slots.FirstOrDefault();
                ShowSelectedServices(_bookedServices);

                // Uses the first BillMyCompany entry, which is built from its card when it has one
                // and from its payment method type otherwise.
                var billedContact = BilledContactsPayments?.FirstOrDefault(x => x.PaymentMethodType == PaymentMethodType.BillMyCompany);

                if (billedContact is not null)
                {
                    PaymentMethod = billedContact.PaymentCard is not null
                        ? new PaymentItemViewModel(billedContact.PaymentCard, Translator)
                        : new PaymentItemViewModel(billedContact.PaymentMethodType, Translator);
                }
            }

            // With a null reservation the lifted comparison is false, so the room name is set from
            // the first slot only when slots exist.
            if (TemporaryReservation?.Slots.Count > 0)
            {
                RoomName = ReservationPlaceAndTypeHelper.GetRoomName(Reservation, TemporaryReservation.Slots[0]);
            }

            RoomTypeName = ReservationPlaceAndTypeHelper.GetRoomTypeName(
                Reservation.MeetingRoomTypeId.GetValueOrDefault(),
                Reservation.Workspace.ProductVariantTypeId,
                Reservation.RoomConfigurationId,
                Reservation.Workspace.Capacity,
                Translator);

            HideLoader();
        }
    }
}
