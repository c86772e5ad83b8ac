/*
 * Navigation and booking-confirmation actions for the review-booking screen. Each public action
 * builds a NavigationParameters bag from the view model's shared state (TemporaryReservation,
 * Reservation, Slots, PaymentMethod, eaf and the selected contacts) and awaits NavigationService,
 * dza or dyv. The confirm path f sends a ConfirmTemporaryReservationRequest through
 * ProcessRequest. On success it copies the confirmation onto TemporaryReservation and moves to the
 * confirmation page; on failure it only logs telemetry. B appends a slot with the same duration as
 * the last one, and ShowLoader/HideLoader bracket the awaited work in B and f.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Accounts;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Domain.Services;
using GalroNex.Pantheon.Core.Domain.Services.Interfaces;
using GalroNex.Pantheon.Core.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Search.Models;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Diagnostics.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Centre;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Search
{
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        public async Task NavigateToSetUpCompanyAccountPage()
        {
            // A completed company setup opens the edit page with the stored values; otherwise the
            // setup page opens.
            if (UserContext.IsCompanySetupCompleted)
            {
                // FiscalStatusType is the first of eal's Types matching A, or null when eal is
                // null or nothing matches.
                var navParams = new NavigationParameters
                {
                    [ParameterKeys.CompanyName] = eaj,
                    [ParameterKeys.DifferentReadOnlyCompanyView] = eak,
                    [ParameterKeys.CompanyFiscalStatus] = eal,
                    [ParameterKeys.FiscalStatusType] = eal?.Types.FirstOrDefault(A)
                };

                await NavigationService.NavigateAsyncWithLoggedParameters<EditCompanyDetailsPageViewModel>(navParams);
            }
            else
            {
                // CardCentreNumber falls back to 0 when TemporaryReservation or its number is
                // null, and the translated title is upper-cased.
                var navigationParameters = new NavigationParameters
                {
                    [ParameterKeys.HideLoader] = true,
                    [ParameterKeys.CardCentreNumber] = TemporaryReservation?.CardCentreNumber ?? 0,
                    [ParameterKeys.PageTitle] = Translator.Translate(TranslationKeys.CompanyDetails, null).ToUpper()
                };

                await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>(navigationParameters);
            }
        }

        public async Task NavigateToReplacePaymentMethodPage()
        {
            // TemporaryReservation and Reservation.Centre.CentreOptions are dereferenced without
            // null checks, so they must be set. CardCentreNumber becomes 0 when unset, and
            // SpecialOffers is the inverse of IsPspEnabled.
            var navigationParameters = new NavigationParameters
            {
                { ParameterKeys.PaymentMethod, PaymentMethod },
                { ParameterKeys.PaymentMethods, eaf },
                { ParameterKeys.CardCentreNumber, TemporaryReservation.CardCentreNumber.GetValueOrDefault() },
                { ParameterKeys.AddCardAsDefault, true },
                { ParameterKeys.SpecialOffers, !Reservation.Centre.CentreOptions.IsPspEnabled }
            };

            await NavigationService.NavigateAsync<ReplacePaymentPageViewModel>(navigationParameters);
        }

        public async Task NavigateToPickRecurrencePage()
        {
            var navigationParameters = new NavigationParameters
            {
                [ParameterKeys.RecurrenceStartDate] = Reservation.StartDate, 
                [ParameterKeys.TemporaryReservation] = dzh
            };

            // The telemetry event is recorded before the navigation is awaited.
            AnalyticsService.RoomBookingJourneyTelemetry(TelemetryDefinitions.AddMoreTimeReviewPage);

            await NavigationService.NavigateAsync<PickRecurrenceBookingPageViewModel>(navigationParameters);
        }

        private async Task B()
        {
            // This returns before ShowLoader, so no loader is shown when there are no slots or the
            // last slot lacks a start time.
            if (Slots.IsNullOrEmpty() || Slots.LastOrDefault().StartTime == null)
                return;

            ShowLoader();

            var startTime = j();

            var newTimeSlot = TemporaryReservationMapper.GetLocalTimeSlot(Slots.LastOrDefault());

            // The new slot keeps the last slot's duration but starts at j(). For example, if the
            // last slot is 09:00–11:00 (diff of 2 hours) and j() returns 11:00, the new slot is
            // 11:00–13:00.
            var diff = newTimeSlot.EndTime - newTimeSlot.StartTime;
            newTimeSlot.StartTime = startTime;
            newTimeSlot.EndTime = startTime.AddHours(diff.Value.TotalHours);

            A(newTimeSlot, true);

            // A(newTimeSlot, true) runs on the slot before it is added to Slots, and
            // a(newTimeSlot) runs after.
            Slots.Add(newTimeSlot);

            a(newTimeSlot);

            ShowRecurringSlots = true;

            M();

            await c();

            HideLoader();
        }

        public async Task NavigateToAdditionalTimePickerPage(TimeSlot timeSlot)
        {
            // The slot is kept in SelectedTimeSlotForNavigate because the picker's command hands
            // only an int to A.
            SelectedTimeSlotForNavigate = timeSlot;

            var quantityPickerParameters = new QuantityPickerParameters
            {
                DataSelectionConfirmed = new Command<int>(A),
                Value = SelectedTimeSlotForNavigate.NumberOfPeople,
                MaxValue = SelectedTimeSlotForNavigate.SelectedRoomCapacity,
                MinValue = 1,
                Description = SelectedTimeSlotForNavigate.RoomType?.Description
            };

            var navigationParameters = new NavigationParameters
            {
                [ParameterKeys.QuantityPickerParameters] = quantityPickerParameters,
                [ParameterKeys.PageTitle] = Translator[TranslationKeys.WITH_COLON].ToUpper()
            };

            await NavigationService.NavigateAsync<QuantityPickerPageViewModel>(navigationParameters);
        }

        public async Task NavigateToTermsAndConditionsDocument()
        {
            var termsAndConditionsUrl = await k();

            // A null or empty URL from k() opens nothing.
            if (!string.IsNullOrEmpty(termsAndConditionsUrl))
            {
                await dyv.OpenAsync(termsAndConditionsUrl);
            }
        }

        private async Task f()
        {
            AnalyticsService.RoomBookingTelemetry(StatusType.Start, TelemetryDefinitions.ConfirmTemporaryReservationRequest, TelemetryDefinitions.ReviewBookingStarted);
            // paymentMethodId stays null unless PaymentMethod exists and its Id passes IsValid,
            // and only then is it converted to int.
            int? paymentMethodId = new int?();

            if (PaymentMethod != null && PaymentMethod.Id.IsValid())
            {
                paymentMethodId = Convert.ToInt32(PaymentMethod.Id);
            }

            ShowLoader();

            // Missing host or invoice contact send null ids, and no payment method sends
            // PaymentMethodType.None.
            var confirmTemporaryReservationRequest = new ConfirmTemporaryReservationRequest
            {
                HostContactId = SelectedHost?.Id,
                BillingContactId = SelectedInvoiceContact?.Id,
                PurchaseOrderReference = PurchaseOrderReference,
                Reservations = L(),
                Notes = dzn,
                PaymentMethodId = paymentMethodId,
                PaymentMethodTypeId = PaymentMethod?.PaymentType ?? PaymentMethodType.None
            };

            // ProcessRequest wraps the call; its result supplies IsSuccessful, Data on success and
            // Message on failure.
            var responseData = await ProcessRequest(() => dys.ConfirmReservation(TemporaryReservation.Id, confirmTemporaryReservationRequest));

            if (responseData.IsSuccessful)
            {
                TemporaryReservation.IsConfirmed = responseData.Data.IsConfirmed;
                TemporaryReservation.Confirmation = responseData.Data.Confirmation;
                // ToList stores a new list, so later edits to Slots do not alter the confirmed
                // reservation's list.
                TemporaryReservation.Slots = Slots.ToList();
                l();

                // An empty string results when there is no payment method. Non-card methods use
                // Title. Cards use the card label plus CardNumber, followed by the cardholder
                // label and name when CardHolderName is non-empty.
                var paymentMethod = string.Empty;

                if (PaymentMethod != null)
                {
                    paymentMethod = PaymentMethod.Title;
                    if(PaymentMethod.PaymentType == PaymentMethodType.Card)
                    {
                        paymentMethod =
                            !string.IsNullOrEmpty(PaymentMethod.CardHolderName)
                               ? Translator[GalroNex.Pantheon.Core.Common.Localization.TranslationKeys.PAYMENT_METHOD_CARD] + PaymentMethod.CardNumber +
                                 Translator[GalroNex.Pantheon.Core.Common.Localization.TranslationKeys.PAYMENT_METHOD_CARDHOLDERNAME] +
                                   PaymentMethod.CardHolderName
                               : Translator[GalroNex.Pantheon.Core.Common.Localization.TranslationKeys.PAYMENT_METHOD_CARD] +
                                 PaymentMethod.CardNumber;
                    }
                }

                // The PaymentMethod key carries the formatted display string here, not the
                // PaymentMethod object used on the other pages.
                var navigationParameters = new NavigationParameters
                {
                    [ParameterKeys.TemporaryReservation] = TemporaryReservation,
                    [ParameterKeys.Reservation] = Reservation,
                    [ParameterKeys.SelectedHost] = SelectedHost,
                    [ParameterKeys.BillingContact] = BillingContact,
                    [ParameterKeys.BookingPrice] = BookingPrice,
                    [ParameterKeys.AdditionalPrices] = AdditionalPrices,
                    [ParameterKeys.PurchaseOrderReference] = PurchaseOrderReference,
                    [ParameterKeys.PaymentMethod] = paymentMethod,
                    [ParameterKeys.SelectedInvoiceContact] = dzi,
                    [ParameterKeys.SelectedFlexiPoints] = dzm,
                    [ParameterKeys.Notes] = dzn
                };

                await NavigationService.NavigateAsyncWithLoggedParameters<ConfirmBookingPageViewModel>(navigationParameters);
                // After the confirmation page is reached, a still-running dyt timer is cancelled
                // and A() is called.
                if (dyt.IsRunning)
                {
                    dyt.CancelTimer();
                    A();
                }
            }
            else
            {
                // On failure there is no navigation; the error message goes to telemetry and the
                // loader is still hidden below.
                AnalyticsService.RoomBookingTelemetry(StatusType.Error, TelemetryDefinitions.ConfirmTemporaryReservationRequest, responseData.Message);
            }

            HideLoader();
        }

        public async Task NavigateToAddCardPage()
        {
            // IsDefault is true when eaf is null, empty, or every method is already default. For
            // example, two default cards give true, while any non-default card gives false.
            var navigationParameters = new NavigationParameters
            {
                [ParameterKeys.AddCardAsDefault] = true,
                [ParameterKeys.IsDefault] = eaf.IsNullOrEmpty() || eaf.All(x => x.IsDefault),
                [ParameterKeys.CardCentreNumber] = TemporaryReservation.CardCentreNumber.GetValueOrDefault()
            };

            // Navigation is delegated to dza with the ReviewBooking scenario rather than going
            // through NavigationService directly.
            await dza.NavigateToAddCardPage(navigationParameters,
                                            PaymentNavigationScenario.ReviewBooking);
        }
    }
}
