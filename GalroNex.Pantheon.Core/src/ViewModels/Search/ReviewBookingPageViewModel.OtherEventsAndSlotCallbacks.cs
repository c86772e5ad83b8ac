/*
 * Supports the booking review screen. It sends purchase and recurrence analytics built from the
 * current reservation, price and slots, and replaces the selected invoice contact and host with
 * new contact objects. Time-slot callbacks are forwarded one-to-one to async refresh, error and
 * status methods. Several wrappers make CompleteBookingCommand re-query its CanExecute flag, and
 * toast helpers report errors and warnings. Choosing a duration rewrites the selected slot's start
 * and end times, then refreshes that slot.
 */
using Refit;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Loader;
using GalroNex.Pantheon.Core.Abstractions.UserProperties;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Bar;
using GalroNex.Pantheon.Core.Common.ViewModels.Performance;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Payment;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.PayPerUse;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.SECCO;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.SECCO.Components;
using GalroNex.Pantheon.Core.ViewModels.Bookings.MyBookings.Components;
using GalroNex.Pantheon.Core.ViewModels.Common.Alerts;
using GalroNex.Pantheon.Core.ViewModels.Search.Visuals.BookingExtras.Components.ServicePackages;
using GalroNex.Pantheon.Core.ViewModels.Search.Visuals.BookingForms;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Home.HomeGifts;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Tags;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;
using GalroNex.Pantheon.Models.Requests.Home;
namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Records a completed purchase from the confirmed temporary reservation, the workspace and
        /// the booking price. The transaction id is the first confirmed booking's reference number,
        /// or null if the confirmation has no bookings.
        /// </summary>
        private void TrackPurchaseEvent()
        {
            var ecommerceTelemetry = new EcommerceDataTelemetryModel
            {
                TransactionId = TemporaryReservation.Confirmation.Bookings.FirstOrDefault()?.ReferenceNumber,
                Currency = Reservation.Workspace.Price.Currency.Id,
                Tax = BookingPrice?.Tax.ToString(),
                Value = BookingPrice.TotalPrice,
                ItemName = Reservation.Workspace.Type.TypeName,
                Affiliation = TemporaryReservation.Id,
                ItemId = Reservation.Workspace.CentreNumber.ToString(),
                Price = BookingPrice.UnitPrice,
                ItemCategory = Reservation.RoomConfigurationId.ToString(),
                ItemCategory2 = Reservation.Centre.Name,
                ItemCategory3 = Booking?.PurchaseOrderReference,
                ItemCategory4 = Reservation.Workspace.Type.Id.ToString(),
                ItemCategory5 = Reservation.Workspace.Type.Name,
                Quantity = Slots.Count(),
                Shipping = HomeBookingGiftsHelper.GetShippingPrice(),
                ItemBrand = Reservation.Workspace.ProductVariantTypeId.ToString()
            };

            AnalyticsService.PurchaseTelemetry(ecommerceTelemetry);

            // Edit-success telemetry is sent only when fih is set, and always after the purchase
            // event.
            if (fih is not null)
            {
                AnalyticsService.BookingEditSuccessTelemetry(fih.Id);
            }
        }

        private void SetInvoiceContact(string contactId, string firstName, string lastName)
        {
            // Assigns a new ContactSimple rather than changing the existing one. The middle part
            // of the personal name is left empty.
            SelectedInvoiceContact = new ContactSimple
            {
                Id = contactId,
                PersonalName = new PersonalName(firstName, lastName, string.Empty)
            };
        }

        private void SetHost(string contactId, string firstName, string lastName)
        {
            SelectedHost = new ContactSimple
            {
                Id = contactId,
                PersonalName = new PersonalName(firstName, lastName, string.Empty)
            };
        }

        private void AddRecurrenceLocationSearchCompleteEvent(DateTime? endDate)
        {
            // Sends the recurrence settings in fit together with the given end date and the
            // current slot count.
            AnalyticsService.BookingLocationSearchRecurrenceAddedTelemetry(new RecurrenceBookingTelemetryModel
            {
                Reservation = Reservation,
                BookingRecurrenceType = fit.BookingRecurrenceType,
                BookingRecurrenceSubType = fit.BookingRecurrenceEveryItem.RecurrenceSubType,
                SelectedDay = fit.BookingRecurrenceEveryItem.SelectedDay,
                SelectedWeek = fit.BookingRecurrenceEveryItem.SelectedWeek,
                SelectedMonth = fit.BookingRecurrenceEveryItem.SelectedMonth,
                StartDate = fit.BookingRecurrenceStartDate,
                EndDate = endDate,
                RecursOnDays = fit.BookingRecurrenceEveryItem.RecursOnDays?
                    .Where(item => item.IsSelected)
                    .Select(item => item.DayOfWeek),
                TimeSlotsCount = Slots.Count()
            });
        }

        /// <summary>
        /// Reads the flag only. The RaiseCanExecuteChanged wrappers below make the command ask
        /// again after that flag changes.
        /// </summary>
        private bool CompleteBookingCommand_CanExecute() => CanExecuteCompleteBookingCommand;

        /// <summary>
        /// Each slot callback below forwards the slot unchanged to a single refresh, error or
        /// status method.
        /// </summary>
        private Task HandleAmenityStatusChanged(TimeSlot slot) => RefreshTimeSlotOnAmenityChangeAsync(slot);

        private Task UpdateTimeSlot(TimeSlot slot) => RefreshTimeSlotOnUpdateAsync(slot);

        private Task ShowErrorMessage(TimeSlot slot) => DisplayTimeSlotErrorAsync(slot);

        private Task HandleTimeSlotError(TimeSlot slot) => HandleAreasTimeSlotsErrorsAsync(slot);

        private Task DisableTimeSlot(TimeSlot slot) => RefreshTimeSlotOnTimeSlotDisableAsync(slot);

        private Task NotifyEntityOnStatusUpdated(TimeSlot slot) => NotifyStatusChangedAsync(slot);

        private void SubstituteWorkspaceAndButton(TimeSlot slot) => ChangeToAlternativeWorkspaceAndButton(slot);

        private Task HandleTimeSlotStatusChanged(TimeSlot slot) => RefreshTimeSlotStatusAsync(slot);

        private Task HandleTimeSlotRefresh(TimeSlot slot) => ReloadTimeSlotAsync(slot);

        private void CompleteBookingCommand_RaiseCanExecuteChanged()
            => CompleteBookingCommand.RaiseCanExecuteChanged();

        private void CompleteBookingCommand_RaiseCanExecuteChanged2()
            => CompleteBookingCommand.RaiseCanExecuteChanged();

        /// <summary>
        /// Matches a payment method response whose card id equals the payment method id stored on
        /// the booking.
        /// </summary>
        private bool PaymentCardAlias_CanExecute(GetPaymentMethodResponse p) => p.PaymentCard?.Id == Booking.PaymentMethodId;

        private void CompleteBookingCommand_RaiseCanExecuteChanged3()
            => CompleteBookingCommand.RaiseCanExecuteChanged();

        private void InfoButtonClicked()
        {
            // The toast has an empty title and uses fje as its text. If the current page is not
            // IToastAware, the 'as' cast passes null.
            ToastService.Error(fhv.CurrentPage as IToastAware, string.Empty, fje);
        }

        private void ShowAgeWarningAlertMessage()
        {
            // Warns that the reservation stopped because of the age check. No title is given.
            ToastService.Warning((string)null, Translator[AppStrings.ThektimeReservationInterruptedDueToAgeWarning]);
        }

        private void ShowAlertMessage()
        {
            ToastService.Error((string)null, Translator[AppStrings.AnErrorOccurred]);
        }

        private async Task RefreshDataAndNotifyAsync()
        {
            await LoadDataAsync();
            // An empty property name tells bindings that every property may have changed, so the
            // whole page rebinds after the reload.
            OnPropertyChanged(string.Empty);
        }

        private async Task RefreshDataAsync()
        {
            await LoadDataAsync();
        }

        private void FilterExpiredStatus(TimeSlot slot)
        {
            var timeSlot = slot;
            // True only for a credit card that has an expiry date earlier than this slot's end.
            // For example, a card expiring before a slot ends gives true. Any other payment type,
            // or a missing expiry date, gives false.
            timeSlot.WillPaymentMethodExpire = PaymentMethod is not null && PaymentMethod.PaymentType == PaymentType.CreditCard && PaymentMethod.ExpiredDate is not null && PaymentMethod.ExpiredDate < slot.EndTime;
        }

        /// <summary>
        /// The slot's position is its index in the current Slots sequence.
        /// </summary>
        private void SetSlotPosition(TimeSlot slot)
            => slot.Position = Slots.IndexOf(slot);

        private void CompleteBookingCommand_RaiseCanExecuteChanged4()
            => CompleteBookingCommand.RaiseCanExecuteChanged();

        /// <summary>
        /// Async void, so callers cannot await it. The people count is stored and the slot details
        /// are updated before discounts are reloaded for the new count.
        /// </summary>
        private async void UpdateNumberOfPeople(int numberOfPeople)
        {
            SelectedTimeSlotForNavigate.NumberOfPeople = numberOfPeople;
            UpdateTimeSlotDetails(SelectedTimeSlotForNavigate, true);
            await LoadTimeSlotDiscountsAsync();
        }

        private async Task<ResponseData<PaymentCardAddressOptions>> GetPaymentCardAddressOptionsAsync()
        {
            // Uses the current payment method's id. The default token means the request cannot be
            // cancelled.
            return await paymentService.GetPaymentCardAddressOptions(PaymentMethod.Id, default(CancellationToken));
        }

        /// <summary>
        /// Compares a fiscal status type with the account's fiscal status type by id.
        /// </summary>
        private bool IsAccountFiscalStatusType(FiscalStatusType type) => type.Id == fjk.FiscalStatus.FiscalStatusTypeId;

        private void NotifySelectionChanged() => OnPropertyChanged(string.Empty);

        private async Task<ResponseData<IEnumerable>> GetDurationsAsync()
        {
            // Discounts are loaded only when Durations is null or empty. The response is always
            // wrapped with status 200, even if Durations is still empty after loading.
            if (LinqExtensions.IsNullOrEmpty(Durations))
            {
                await LoadTimeSlotDiscountsAsync();
            }

            return new ResponseData<IEnumerable>(Durations, 200);
        }

        /// <summary>
        /// The item must be a TimeSlotDiscount. Any other type fails the cast.
        /// </summary>
        private string GetDurationDisplayText(object item) => FormatDuration((TimeSlotDiscount)item);

        /// <summary>
        /// Async void. The chosen duration is always stored, but times change and the slot
        /// refreshes only for a real discount type.
        /// </summary>
        private async void TimeSlotDiscountAlias_Async(TimeSlotDiscount duration)
        {
            SelectedTimeSlotForNavigate.SelectedDuration = duration;

            if (duration.DiscountType != TimeSlotDiscountTypes.None)
            {
                // Keeps the end date, drops its time of day, and adds DiscountAppliedTo. For
                // example, an end at 17:00 with an offset of 12:00 becomes 12:00 on the same day.
                SelectedTimeSlotForNavigate.EndTime = new DateTime(
                    SelectedTimeSlotForNavigate.EndTime.Value.Year,
                    SelectedTimeSlotForNavigate.EndTime.Value.Month,
                    SelectedTimeSlotForNavigate.EndTime.Value.Day)
                    .Add(duration.DiscountAppliedTo);

                // The start is rebuilt the same way from its own date plus DiscountAppliedFrom.
                SelectedTimeSlotForNavigate.StartTime = new DateTime(
                    SelectedTimeSlotForNavigate.StartTime.Value.Year,
                    SelectedTimeSlotForNavigate.StartTime.Value.Month,
                    SelectedTimeSlotForNavigate.StartTime.Value.Day)
                    .Add(duration.DiscountAppliedFrom);

                // Display notifications are queued on the main thread and are not awaited, so the
                // slot refresh below can begin first.
                DeviceExtensions.InvokeOnMainThreadAndForget(NotifyDisplayDatesChanged);

                await RefreshTimeSlotOnUpdateAsync(SelectedTimeSlotForNavigate);
            }
        }

        private void NotifyDisplayDatesChanged()
        {
            // These are the two display properties that depend on the slot times just rewritten.
            OnPropertyChanged("DisplayStartDateTime");
            OnPropertyChanged("DisplayEndDateTime");
        }

        private Task ExecuteLoadDataAsync() => LoadDataAsync();

        private ServiceReservation ToServiceReservation(ServiceModel service)
            => ServiceMapper.ToServiceReservation(service, (BookingModel)null, fip.NumberOfPeople);
    }
}
