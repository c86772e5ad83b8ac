/*
 * Helper members for the review-booking view model, mostly acting on the shared Slots collection
 * and on the slot held in SelectedTimeSlotForNavigate. Edits to a slot's services or headcount
 * change that slot, and a price pass through BookingPriceCalculator then refreshes BookingPrice,
 * the totals and the additional prices, raising property notices so bound views update. Slots also
 * feed the reservation request list and the analytics payload. Thin wrappers forward command
 * executions to async handlers or make CompleteBookingCommand re-query its can-execute state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.AppFlow.ViewModels;
using GalroNex.Pantheon.Core.Authentication.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Helpers.Navigation;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Services.Repositories;
using GalroNex.Pantheon.Core.Domain.Services.Services.Booking;
using GalroNex.Pantheon.Core.Domain.Services.Services.Booking.Managers;
using GalroNex.Pantheon.Core.Domain.Services.Services.Contacts.Contacts;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Search.Parameters.Basket;
using GalroNex.Pantheon.Core.StateMachine;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DataTemplates;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Bottomsheets;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Calendar;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.ChatBot;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Components;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Contacts;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Guest;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.BasketRecurrence;
using GalroNex.Pantheon.Core.ViewModels.Search.Parameters;
using GalroNex.Pantheon.Diagnostics.Data;
using GalroNex.Pantheon.Diagnostics.Interfaces;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Search
{
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Puts the given services on the navigated slot, keeps the not-in-slot subset in dzm,
        /// updates slot services, then reprices; UpdatePriceDetails runs last so it prices Slots
        /// after the service update.
        /// </summary>
        private void CopyServicesFromHourToAnother(
            List<ServiceModel> selectedSlotServices)
        {
            SelectedTimeSlotForNavigate.AllAvailableServiceModels = selectedSlotServices;
            // Only services with InSlot false go to dzm; for example, services A (InSlot true) and
            // B (InSlot false) leave dzm holding just B.
            dzm = selectedSlotServices.Where((Func<ServiceModel, bool>)(x => !x.InSlot)).ToList();
            BookingPriceCalculator.UpdateServices(SelectedTimeSlotForNavigate, Slots);
            OnPropertyChanged(nameof(SelectedTimeSlotForNavigate));
            UpdatePriceDetails();
        }

        /// <summary>
        /// Returns the first Monday-to-Friday day after the last slot's start, keeping its time of
        /// day; a last slot starting Friday 09:00 steps past Saturday and Sunday to Monday 09:00.
        /// Expects Slots to hold a last slot whose StartTime has a value, since .Value throws
        /// InvalidOperationException otherwise.
        /// </summary>
        private DateTime GetNextWeekday()
        {
            var ret = Slots.LastOrDefault().StartTime.Value;
            // The do-while adds at least one day before testing, so a weekday start still moves
            // forward, such as Tuesday to Wednesday.
            do{
                ret = ret.AddDays(1);
            }
            while (ret.DayOfWeek == DayOfWeek.Saturday || ret.DayOfWeek == DayOfWeek.Sunday);
            return ret;
        }

        private bool CheckFields(
            Account client,
            Country selectedCountry)
        {
            if (selectedCountry == null)
                return false;
            // Mandatory flags come from the country's options; a country with IsStateMandatory
            // false accepts an empty CountyStateProvinceId.
            if (selectedCountry.Options.IsStateMandatory && string.IsNullOrEmpty(client.BillingAddress.CountyStateProvinceId))
                return false;
            if (selectedCountry.Options.IsPostCodeMandatory && string.IsNullOrEmpty(client.BillingAddress.Postcode))
                return false;
            if (string.IsNullOrEmpty(client.Id))
                return false;
            if (string.IsNullOrEmpty(client.Name))
                return false;
            if (string.IsNullOrEmpty(client.BillingAddress.AddressLine1) || string.IsNullOrEmpty(client.BillingAddress.City) || string.IsNullOrEmpty(client.BillingAddress.CountryIsoCode))
                return false;
            return true;
        }

        private void SetShouldCheckAvailability(TimeSlot timeSlot, bool shouldCheckAvailability)
        {
            timeSlot.ShouldCheckAvailability = shouldCheckAvailability;
        }        

        /// <summary>
        /// Reprices from the current Slots. When GetBookingPrice returns null, BookingPrice,
        /// TotalPrice and TotalPriceFormatted keep their previous values, while the per-slot totals
        /// and additional prices are still recomputed and their notices still raised.
        /// </summary>
        private void UpdatePriceDetails()
        {
            var price = BookingPriceCalculator.GetBookingPrice(Slots);
            if (price != null)
            {
                BookingPrice = price;
                TotalPrice = price.TotalPrice;
                TotalPriceFormatted = TotalPrice.ToPriceFormat(price.Currency, Translator);
                OnPropertyChanged(nameof(BookingPrice));
            }

            BookingPriceCalculator.SetTotalPrice(Slots);

            // The price passed here may be null when the calculator found no booking price.
            AdditionalPrices = BookingPriceCalculator.GetAdditionalPrices(price, Slots, Translator);

            BookingPriceCalculator.SetAdditionalPrices(Slots, Translator);
            OnPropertyChanged(nameof(AdditionalPrices));
            OnPropertyChanged(nameof(Slots));
        }

        /// <summary>
        /// Builds one SlotReservation per slot, in Slots order, with the slot Id as the temporary
        /// reservation slot id and only InSlot services as requested services.
        /// </summary>
        private IEnumerable<SlotReservation> GetListOfSlotReservation()
        {
            var list = new List<SlotReservation>();
            foreach (TimeSlot slot in Slots)
            {
                var x = slot.AllAvailableServiceModels?.Where((Func<ServiceModel, bool>)(p => p.InSlot));
                // A slot whose AllAvailableServiceModels is null yields null RequestedServices; a
                // slot whose services are all outside the slot yields an empty list.
                var requestedServices = x != null ? x.Select(new Func<ServiceModel, ServiceReservation>(ToServiceReservation)).ToList() : (List<ServiceReservation>)null;
                list.Add(new SlotReservation()
                {
                    TemporaryReservationSlotId = slot.Id,
                    RequestedServices = requestedServices
                });
            }
            return list;
        }

        /// <summary>
        /// Sends ecommerce analytics for the room booking, with absent optional values replaced by
        /// AnalyticsConstants.Unknown. The transaction id joins slot ids with Dash, so slots "a"
        /// and "b" give "a", Dash, "b". Payment type and recurrence type are sent as their integer
        /// enum values in text. Reservation, its Workspace, Price, Centre, Centre address and
        /// BookingPrice are read directly and must be set.
        /// </summary>
        private void TrackRoomBookingTelemetry()
        {
            var data = new EcommerceData()
            {
                Transaction_id = string.Join(ApplicationConstants.AnalyticsConstants.Dash, Slots.Select(s => s.Id)),
                Currency = Reservation.Workspace.Price.Currency.Id,
                Tax = Reservation.Workspace.Price.Tax.ToString(),
                Value = BookingPrice.TotalPrice,
                Booking_purchase_order = PurchaseOrderReference ?? ApplicationConstants.AnalyticsConstants.Unknown,
                Payment_method = PaymentMethod == null ? ApplicationConstants.AnalyticsConstants.Unknown : ((int)PaymentMethod.PaymentType).ToString(),
                Booking_total_excl_vat = Reservation.Workspace.Price.AmountExTax.ToString(),
                Item_name = Reservation.Workspace.Type.Name,
                Item_id = Reservation.Workspace.CentreNumber.ToString(),
                Price = Reservation.Workspace.Price.TotalPrice,
                Item_category = Reservation.Workspace.Type.Name,
                Quantity = Slots.Count(),
                Centre_name = Reservation.Centre.Name ?? ApplicationConstants.AnalyticsConstants.Unknown,
                Centre_booking_date = Reservation.StartDate.ToString(),
                Recurring_type = SelectedReccurenceItem != null ? ((int)SelectedReccurenceItem.BookingRecurrenceType).ToString() : ApplicationConstants.AnalyticsConstants.Unknown,
                Room_configuration = Reservation.RoomConfigurationId != null ? Reservation.RoomConfigurationId.Value.ToString() : ApplicationConstants.AnalyticsConstants.Unknown,
                Special_requirements = dzn ?? ApplicationConstants.AnalyticsConstants.Unknown,
                Centre_brand = Reservation.Centre.Brand ?? ApplicationConstants.AnalyticsConstants.Unknown,
                Centre_city = Reservation.Centre.Address.City ?? ApplicationConstants.AnalyticsConstants.Unknown,
                Centre_country = Reservation.Centre.Address.CountryIsoCode ?? ApplicationConstants.AnalyticsConstants.Unknown,
                Centre_meeting_room_type = Reservation.MeetingRoomTypeId != null ? Reservation.MeetingRoomTypeId.ToString() : ApplicationConstants.AnalyticsConstants.Unknown,
                Plan = ApplicationConstants.AnalyticsConstants.Unknown,
                Discount = Reservation.Workspace.Price.TotalDiscount
            };
            AnalyticsService.RoomBookingTelemetry(data);
        }

        /// <summary>
        /// Replaces SelectedHost with a new contact from the given id and names, passing
        /// EmptyString as the third name part.
        /// </summary>
        private void UpdateBookingHostNameFromSpoofing(
            string hostId,
            string firstName,
            string lastName)
        {
            SelectedHost = new ContactSimple
            {
                Id = hostId,
                PersonalName = new GalroNex.Pantheon.Models.Models.Common.PersonalName.PersonalName(firstName, lastName, ApplicationConstants.Symbols.EmptyString)
            };
        }

        /// <summary>
        /// Same construction as the host update, assigned to SelectedInvoiceContact instead.
        /// </summary>
        private void UpdateBookingInvoiceContactFromSpoofing(
            string invoiceContactId,
            string firstName,
            string lastName)
        {
            SelectedInvoiceContact = new ContactSimple
            {
                Id = invoiceContactId,
                PersonalName = new GalroNex.Pantheon.Models.Models.Common.PersonalName.PersonalName(firstName, lastName, ApplicationConstants.Symbols.EmptyString)
            };
        }

        private void UpdateInfoMessageVisibility()
        {
            // dzf is shown only while dzw is true and dzx is false.
            dzf.IsVisible = dzw && !dzx;
        }

        /// <summary>
        /// Can-execute predicate for completing the booking, reading
        /// CanExecuteCompleteBookingCommand.
        /// </summary>
        private bool CanCompleteBooking() => CanExecuteCompleteBookingCommand;

        /// <summary>
        /// This and the following Execute wrappers pass the command argument to an async handler
        /// and return its Task so the command can await it.
        /// </summary>
        private Task ExecutePreDecreaseNumberOfPeople(
            TimeSlot arg)
        => PreDecreaseNumberOfPeopleAsync(arg);

        private Task ExecuteDayChanged(TimeSlot arg) => OnDayChangedAsync(arg);

        private Task ExecuteHoursSelectionChanged(
            TimeSlot arg)
        => OnHoursSelectionChangedAsync(arg);

        private Task ExecuteDuplicateHour(TimeSlot arg) => DuplicateHourAsync(arg);

        private Task ExecuteAddServices(TimeSlot arg) => AddServicesAsync(arg);

        private Task ExecuteRestoreAndUpdateSlots(TimeSlot arg) => RestoreAndUpdateSlotsAsync(arg);

        private void ExecuteSlotAction(TimeSlot obj) => HandleSlotAction(obj);

        /// <summary>
        /// Makes CompleteBookingCommand re-run its can-execute predicate; the other wrappers around
        /// RaiseCanExecuteChanged below make the same call.
        /// </summary>
        private void RaiseCompleteBookingCanExecuteChanged() => CompleteBookingCommand.RaiseCanExecuteChanged();

        private void RefreshCompleteBookingCommand() => CompleteBookingCommand.RaiseCanExecuteChanged();

        /// <summary>
        /// Matches a payment method whose card id equals the booking's PaymentMethodId; a null
        /// PaymentCard gives null, which matches only when PaymentMethodId is null too.
        /// </summary>
        private bool IsBookingPaymentMethod(
            GetPaymentMethodResponse p)
        => p.PaymentCard?.Id == _booking.PaymentMethodId;

        private void UpdateCompleteBookingCommandState() => CompleteBookingCommand.RaiseCanExecuteChanged();

        private void ShowServiceUnavailableError()
        {
            // Shows the error on the current page of dyz cast to IToastAware; the as-cast yields
            // null when that page does not implement it.
            ToastService.Error(dyz.CurrentPage as IToastAware, string.Empty, ead);
        }

        private void OnCentreClosedOnPickedDate()
        {
            // Warning toast with no title and the translated centre-closed message.
            ToastService.Warning((string)null, Translator[TranslatorKeys.BookingFlowScreenReviewCentreClosedMessage]);
        }

        /// <summary>
        /// Error toast with no title and the translated general server error.
        /// </summary>
        private void ShowGeneralServerError()
        {
            ToastService.Error((string)null, Translator[TranslatorKeys.ApiGeneralServerError]);
        }   

        /// <summary>
        /// Position becomes the slot's index in Slots, or -1 from IndexOf when the slot is not in
        /// the collection.
        /// </summary>
        private void UpdatePositions(TimeSlot slot)
        => slot.Position = Slots.IndexOf(slot);

        private void NotifyCompleteBookingCommand() => CompleteBookingCommand.RaiseCanExecuteChanged();

        private void OnPaymentMethodChanged(
            TimeSlot time)
        {
            // True only for a credit card with an expiry date earlier than the slot's end; a card
            // expiring on day 10 for a slot ending on day 12 gives true. No payment method,
            // another payment type or no expiry date gives false.
            time.WillPaymentMethodExpire = PaymentMethod != null && PaymentMethod.PaymentType == PaymentType.CreditCard && PaymentMethod.ExpiredDate is DateTime expiredDate && expiredDate < time.EndTime;
        }

        /// <summary>
        /// Sets the navigated slot's headcount and flags that slot so availability is checked again
        /// for the new number.
        /// </summary>
        private void ChangeNumberOfWorkstations(int arg)
        {
            SelectedTimeSlotForNavigate.NumberOfPeople = arg;
            SetShouldCheckAvailability(SelectedTimeSlotForNavigate, true);
        }

        /// <summary>
        /// Matches the fiscal status type whose Id equals the FiscalStatusTypeId on eaj's fiscal
        /// status.
        /// </summary>
        private bool IsBookingPartnerFiscalStatus(
            FiscalStatusType p)
        => p.Id == eaj.FiscalStatus.FiscalStatusTypeId;

        private Task ExecuteReload() => ReloadAsync();

        /// <summary>
        /// Maps a service to a reservation entry with null as the second mapper argument and
        /// dzq.NumberOfPeople as the headcount.
        /// </summary>
        private ServiceReservation ToServiceReservation(
                                                     ServiceModel x)
        => ServiceMapper.ToServiceReservation(x, null, dzq.NumberOfPeople);
    }
}
