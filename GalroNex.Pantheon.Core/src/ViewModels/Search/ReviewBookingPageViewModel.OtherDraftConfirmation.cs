/*
 * Handles the review-booking screen's draft actions: returning to the make-booking page, resuming
 * after that return, confirming the temporary reservation, loading billing and payment data, and
 * adding a recurring slot. Confirmation builds a request from the selected host, invoice contact,
 * notes, payment method and slots, sends it, then copies the result onto TemporaryReservation and
 * passes the collected booking state to the confirm page. Back navigation stores a loading label
 * that ResumeAfterBackNavigation applies once on the main thread and then clears before reloading
 * reservation details. ConfirmDraftBooking and AddRecurringSlot show the loader and hide it at
 * their end.
 */
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Authentication;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Forms;
using GalroNex.Pantheon.Core.Abstractions.ReferenceData;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.ViewElements;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Domain.Models;
using GalroNex.Pantheon.Core.Domain.Models.Bookings;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Pages.MainModalFlow;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Amenities;
using GalroNex.Pantheon.Models.Models.Bookings;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Companies;
using GalroNex.Pantheon.Models.Models.PackageItems;
using GalroNex.Pantheon.Models.Models.Packages;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Validation.Constants;
using MoneyFormatter.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Unwinds the navigation stack down to the MakeBookingPageViewModel entry and then goes
        /// back one step. Reservation details are fetched again only when the page's data was
        /// prepopulated.
        /// </summary>
        public async Task PerformBackAction(CancellationToken cancellationToken)
        {
            // This is set before navigating so that ResumeAfterBackNavigation finds it and shows
            // it.
            loadingLabel = Translator[LabelKeys.UpdatingBookingMessage];

            // Any open result popup is closed before the stack changes.
            PopupService.DismissActiveResultPopup();

            NavigationService.RemoveFromStackTill<MakeBookingPageViewModel>();

            await NavigationService.NavigateBackAsync();

            if (isDataPrepopulated)
            {
                await GetTemporaryReservationDetails(cancellationToken);
            }
        }

        private async Task ResumeAfterBackNavigation(CancellationToken cancellationToken)
        {
            // The label is applied on the main thread and then cleared, so a later resume does not
            // apply it again.
            if (!string.IsNullOrEmpty(loadingLabel))
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(ApplyLoadingLabel);
                loadingLabel = null;
            }

            await ReloadReservationDetails(cancellationToken);
        }

        private async Task CheckIsAccountSuspendedOrBlocked(CancellationToken cancellationToken)
        {
            await accountStateCheckService.CheckIsAccountSuspendedOrBlocked(true, true, false, cancellationToken);
        }

        private async Task ConfirmDraftBooking()
        {

            // The id stays null unless a payment method is selected and its id passes IsValid,
            // after which Convert.ToInt32 turns it into a number.
            int? selectedPaymentMethodId = null;
            if (PaymentMethod != null && PaymentMethod.Id.IsValid())
            {
                selectedPaymentMethodId = Convert.ToInt32(PaymentMethod.Id);
            }

            ShowLoader(true);

            // When no payment method is selected, the payment type falls back to Invoice.
            var confirmTemporaryReservationRequest = new ConfirmTemporaryReservationRequest
            {
                HostContactId = SelectedHost?.Id,
                BillingContactId = SelectedInvoiceContact?.Id,
                PurchaseOrderReference = PurchaseOrderReference,
                Reservations = PrepareBookingRecords(),
                Notes = bookingNotes,
                PaymentMethodId = selectedPaymentMethodId,
                PaymentMethodTypeId = PaymentMethod?.PaymentType ?? PaymentMethodType.Invoice
            };

            var confirmTemporaryReservationResponseData = await ProcessRequest(
                () => TemporaryReservationResource.ConfirmTemporaryReservation(
                    confirmTemporaryReservationRequest,
                    TemporaryReservation.Id.ToString(),
                    ApiConstants.BaseUriMobileApi),
                null,
                true,
                false);

            // On an unsuccessful response nothing is copied, no navigation happens and the timer
            // is left alone; only the loader is hidden.
            if (confirmTemporaryReservationResponseData.IsSuccessful)
            {
                TemporaryReservation.IsConfirmed = confirmTemporaryReservationResponseData.Data.IsConfirmed;
                TemporaryReservation.Confirmation = confirmTemporaryReservationResponseData.Data.Confirmation;

                // ToList copies the current slots into a new list, so the reservation carries the
                // slots as they were at confirmation.
                TemporaryReservation.Slots = Slots.ToList();

                EndTimer();

                // Builds the payment summary for the confirm page. It is empty when no method is
                // selected and the method's Title for non-card types. For cards it is the card
                // number, followed by " - " and the holder name when that name is not empty.
                var paymentMethod = string.Empty;

                if (PaymentMethod != null)
                {
                    paymentMethod = PaymentMethod.Title;
                    if (PaymentMethod.PaymentType == PaymentMethodType.Card)
                    {
                        paymentMethod = !string.IsNullOrEmpty(PaymentMethod.CardHolderName) ? $"{PaymentMethod.CardNumber} - {PaymentMethod.CardHolderName}"
                            : $"{PaymentMethod.CardNumber}";
                    }
                }

                await NavigationService.NavigateAsyncWithLoggedParameters<Booking.ConfirmBookingPageViewModel>(
                    new NavigationParameters
                    {
                        { NavigationConstants.TemporaryReservation, TemporaryReservation },
                        { NavigationConstants.Reservation, Reservation },
                        { NavigationConstants.SelectedHost, SelectedHost },
                        { NavigationConstants.BillingContact, BillingContact },
                        { NavigationConstants.BookingPrice, BookingPrice },
                        { NavigationConstants.AdditionalPrices, AdditionalPrices },
                        { NavigationConstants.PurchaseOrderReference, PurchaseOrderReference },
                        { NavigationConstants.PaymentMethodSummary, paymentMethod },
                        { NavigationConstants.BookingAgreementText, bookingAgreementText },
                        { NavigationConstants.BookingPricing, bookingPricing },
                        { NavigationConstants.BookingNotes, bookingNotes }
                    });

                // After navigating to the confirm page, a timer that is still running is cancelled
                // and reset.
                if (reservationTimer.IsRunning)
                {
                    reservationTimer.CancelTimer();
                    ResetReservationTimer();
                }
            }

            HideLoader();
        }

        /// <summary>
        /// Loads the account. On success it replaces currentAccount and then runs three requests
        /// through ProcessRequests: setting the billing contact, fetching the available payment
        /// methods, and fetching the additional global services. On failure nothing further runs.
        /// </summary>
        private async Task GetBillingContactDetails(CancellationToken cancellationToken)
        {
            var client = await ProcessRequest(
                () => AccountResource.Get<Account>(currentAccount.Id, ApiConstants.BaseUriMobileApi, cancellationToken),
                null,
                true,
                false);

            // company is never assigned here, so IsClientDetailsSet always receives null.
            Company company = null;

            if (client.IsSuccessful)
            {
                currentAccount = client.Data;

                await ProcessRequests(
                        null,
                        new List<Func<Task<ResponseData>>>
                        {
                            () => SetBillingContact(null, cancellationToken),
                            async () => await TemporaryReservationResource.GetAvailablePaymentMethods(
                                ApiConstants.BaseUriMobileApi,
                                cancellationToken)
                            .ConfigureAwait(false),
                            () => TemporaryReservationResource.GetAvailableAdditionalGlobalServices(
                                null,
                                ApiConstants.BaseUriMobileApi,
                                cancellationToken)
                        });

                // The add-company-details section shows only when showBillingForm is true and
                // either the client details or the billing address are missing.
                AddCompanyDetailsVisible = showBillingForm && (!IsClientDetailsSet(currentAccount, company) || !IsBillingAddressSet(currentAccount));
            }
        }

        /// <summary>
        /// Copies the last slot as a local-time slot, moves it to the next recurring start time and
        /// keeps the same length. It then refreshes all slots, selects the new one and recalculates
        /// the price.
        /// </summary>
        private async Task AddRecurringSlot()
        {
            // Nothing happens when there are no slots or when the last slot has no start time.
            if (Slots.IsNullOrEmpty() || Slots.LastOrDefault()?.StartTime.HasValue == false)
            {
                return;
            }

            ShowLoader(true);

            var nextStartTime = GetNextRecurringStartTime();
            var newSlot = TemporaryReservationMapper.GetLocalTimeSlot(Slots.LastOrDefault());
            // For a last slot from 09:00 to 11:00 this gives two hours, so the new slot ends two
            // hours after nextStartTime.
            var slotDuration = newSlot.EndTime - newSlot.StartTime;

            newSlot.StartTime = nextStartTime;
            newSlot.EndTime = nextStartTime?.AddHours(slotDuration.Value.TotalHours);

            SetSlotDurationOptions(newSlot, true);
            Slots.Add(newSlot);

            // Times and discount labels are refreshed for every slot, not only for the new one.
            foreach (var slot in Slots)
            {
                UpdateSlotTimes(slot.StartTime.Value, slot.EndTime.Value, slot);
                slot.SelectedDuration.DiscountTypeLabel = GetDiscountTypeLabel(slot.SelectedDuration);
            }

            SelectSlot(newSlot);
            ShowRecurringSlots = true;

            // The price is recalculated before the Slots change is raised and the loader is
            // hidden.
            await RecalculateBookingPrice();

            OnPropertyChanged(nameof(Slots));
            HideLoader();
        }
    }
}
