/*
 * Holds the bindable state of the booking review screen: the temporary reservation, its time
 * slots, the chosen payment method, the contacts, the price figures and the flags that decide
 * whether the booking can be completed. Setting TemporaryReservation copies its slots into Slots
 * and re-raises the properties that depend on it. Setting PaymentMethod recalculates the price and
 * then re-raises the payment flags. Many read-only properties are computed on each read, so the
 * screen only refreshes them when a setter raises their names. A helper builds the
 * temporary-reservation request from the current search state in _reservation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Shapes;
using GalroNex.Pantheon.Core.Common.Utils;
using PersonName = GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        private bool _showRecurringSlots;
        /// <summary>
        /// Starts true, so the add-to-slots control shows until something sets it otherwise.
        /// </summary>
        private bool _isAddToSlotsVisible = true;
        private bool _isProvisionalBookingSingleSlot;
        /// <summary>
        /// While fix is true, CanExecuteCompleteBookingCommand is false whatever the other
        /// conditions are.
        /// </summary>
        private bool fix;
        private bool _shouldCheckAvailability;
        private bool _canEditRoom;
        private bool _canAmendBooking;
        private bool _addCompanyDetailsVisible;
        private string _roomName;
        private string _roomTypeName;
        private decimal _totalPrice;
        private string _totalPriceFormatted;
        private List<TimeSlotDiscount> _durations;

        public TemporaryReservation TemporaryReservation
        {
            get { return _temporaryReservation; }
            set
            {
                SetProperty(ref _temporaryReservation, value);
                // Fills in a missing workspace name from the first slot's InventoryDescription,
                // then raises Reservation so the name shows; an existing name is kept.
                if (Reservation != null && string.IsNullOrEmpty(Reservation.Workspace.Name) && _temporaryReservation?.Slots.FirstOrDefault() != null)
                {
                    Reservation.Workspace.Name = _temporaryReservation?.Slots.FirstOrDefault()?.InventoryDescription;
                    OnPropertyChanged(nameof(Reservation));
                }

                // A null reservation leaves Slots as it was; otherwise Slots becomes a new
                // collection built from the reservation's slots.
                if (value != null)
                {
                    Slots = new ObservableCollection<TimeSlot>(value.Slots);
                }
                OnPropertyChanged(nameof(CanExecuteCompleteBookingCommand));
                OnPropertyChanged(nameof(SelectedServices));

                OnPropertyChanged(nameof(CanChangePaymentMethod));
            }
        }

        public ObservableCollection<TimeSlot> Slots
        {
            get { return _timeSlots; }
            set
            {
                // IsMultipleSlotsAdded is raised only when a different collection is assigned, not
                // when items are added to the current one.
                if (SetProperty(ref _timeSlots, value))
                {
                    OnPropertyChanged(nameof(IsMultipleSlotsAdded));
                }
            }
        }

        public bool IsAddToSlotsVisible
        {
            get => _isAddToSlotsVisible;
            set
            {
                SetProperty(ref _isAddToSlotsVisible, value);
            }
        }

        public bool IsProvisionalBookingSingleSlot
        {
            get { return _isProvisionalBookingSingleSlot; }
            set
            {
                SetProperty(ref _isProvisionalBookingSingleSlot, value);
            }
        }

        public TimeSlot SelectedTimeSlotForNavigate
        {
            get { return _selectedTimeSlot; }
            set { SetProperty(ref _selectedTimeSlot, value); }
        }

        public string RoomName
        {
            get { return _roomName; }
            set { SetProperty(ref _roomName, value); }
        }

        public string RoomTypeName
        {
            get { return _roomTypeName; }
            set { SetProperty(ref _roomTypeName, value); }
        }

        public decimal TotalPrice
        {
            get { return _totalPrice; }
            set { SetProperty(ref _totalPrice, value); }
        }

        public string TotalPriceFormatted
        {
            get { return _totalPriceFormatted; }
            set { SetProperty(ref _totalPriceFormatted, value); }
        }

        public BookingItemModel Booking
        {
            get { return _booking; }
            set
            {
                SetProperty(ref _booking, value);
            }
        }

        /// <summary>
        /// Computed from _selectedServiceList on each read; the TemporaryReservation setter raises
        /// it so the text refreshes.
        /// </summary>
        public string SelectedServices => BookingPriceCalculator.GetDisplayServiceText(_selectedServiceList);

        public PaymentItemViewModel PaymentMethod
        {
            get => _selectedPaymentItemViewModel;
            set
            {
                // When the same item is assigned again, nothing is recalculated or raised.
                if (SetProperty(ref _selectedPaymentItemViewModel, value))
                {
                    // The price is recalculated before the notifications, so bindings that re-read
                    // these flags see the price CalculateBookingPrice leaves behind.
                    CalculateBookingPrice();
                    OnPropertyChanged(nameof(PaymentMethodTitle));
                    OnPropertyChanged(nameof(IsPaymentMethodExpire));
                    OnPropertyChanged(nameof(CanExecuteCompleteBookingCommand));
                    OnPropertyChanged(nameof(AddPaymentMethodAvailable));
                    OnPropertyChanged(nameof(CanChangePaymentMethod));
                }
            }
        }

        /// <summary>
        /// True only when at least one slot reports that the payment method will expire and the
        /// method can be changed at all.
        /// </summary>
        public bool IsPaymentMethodExpire => Slots.Any(x => x.WillPaymentMethodExpire) && CanChangePaymentMethod;

        /// <summary>
        /// A missing BookingPrice makes the comparison false, so no price means the method cannot
        /// be changed.
        /// </summary>
        public bool CanChangePaymentMethod =>
            _showPaymentMethods && BookingPrice?.AmountExTax > 0;

        public bool AddPaymentMethodAvailable
        {
            get
            {
                // True in two cases: payment methods are hidden, the reservation has a card centre
                // number, the price ex tax is above zero and company details are hidden; or the
                // current method's type is Unknown.
                if ((!_showPaymentMethods &&
                    TemporaryReservation?.CardCentreNumber != null &&
                    BookingPrice?.AmountExTax > 0 &&
                    !AddCompanyDetailsVisible) ||
                    PaymentMethod?.PaymentType == PaymentMethodType.Unknown)
                {
                    return true;
                }

                return false;
            }
        }

        public bool AddCompanyDetailsVisible
        {
            get => _addCompanyDetailsVisible;
            set
            {
                // AddCompanyDetailsVisible is one of the conditions of AddPaymentMethodAvailable,
                // so that property is re-raised whenever this value changes.
                if (SetProperty(ref _addCompanyDetailsVisible, value))
                {
                    OnPropertyChanged(nameof(AddPaymentMethodAvailable));
                }
            }
        }

        public string PaymentMethodTitle
        {
            get
            {
                if (PaymentMethod == null)
                {
                    return string.Empty;
                }

                // A card shows the translated card label, then " ..." and the card number; any
                // other type shows its own title.
                return PaymentMethod.PaymentType == PaymentMethodType.PaymentCard ? Translator[TranslationKeys.Card] + " ..." + PaymentMethod.CardNumber : PaymentMethod.Title;
            }
        }

        public bool CanEditRoom
        {
            get => _canEditRoom;
            set
            {
                SetProperty(ref _canEditRoom, value);
            }
        }

        /// <summary>
        /// Null when no host is selected; the name uses full display order in the translator's
        /// current culture.
        /// </summary>
        public string HostContact => SelectedHost?.PersonalName.ToString(PersonName.PersonalNameFormat.FullNameDisplayOrder, Translator.CurrentCultureInfo);

        public string BillingContact => SelectedInvoiceContact?.PersonalName.ToString(PersonName.PersonalNameFormat.FullNameDisplayOrder, Translator.CurrentCultureInfo);

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the last part reads: no usable payment method and a
        /// price of exactly zero, or else a payment method that is not about to expire. Example:
        /// PaymentMethod null, AmountExTax 0 gives true; PaymentMethod null, AmountExTax 50 and no
        /// expiring slot also gives true through the second branch.
        /// </summary>
        public bool CanExecuteCompleteBookingCommand =>
            CanAmendBooking &&
            TemporaryReservation != null &&
            !fix &&
            !ShouldCheckAvailability &&
            ((PaymentMethod == null || PaymentMethod.PaymentType == PaymentMethodType.Unknown) &&
             BookingPrice?.AmountExTax == 0 || !IsPaymentMethodExpire);

        public bool CanExecuteSlotButton => true;

        public bool ShouldCheckAvailability
        {
            get => _shouldCheckAvailability;
            set
            {
                // CanExecuteCompleteBookingCommand is raised on every assignment, even when the
                // value does not change.
                SetProperty(ref _shouldCheckAvailability, value);
                OnPropertyChanged(nameof(CanExecuteCompleteBookingCommand));
            }
        }

        public bool ShowRecurringSlots
        {
            get => _showRecurringSlots;
            set
            {
                SetProperty(ref _showRecurringSlots, value);
            }
        }

        public bool CanAmendBooking
        {
            get { return _canAmendBooking; }
            set
            {
                // Raised on every assignment, like ShouldCheckAvailability, because this flag is
                // the first condition of CanExecuteCompleteBookingCommand.
                SetProperty(ref _canAmendBooking, value);
                OnPropertyChanged(nameof(CanExecuteCompleteBookingCommand));
            }
        }

        public List<TimeSlotDiscount> Durations
        {
            get => _durations;
            set => SetProperty(ref _durations, value);
        }

        /// <summary>
        /// Only the first slot is checked; an empty Slots collection gives false.
        /// </summary>
        public bool HasAvailableServices => Slots.FirstOrDefault()?.HasAvailableServices ?? false;

        /// <summary>
        /// Exactly one person picks the singular key; any other count, or a null Reservation, picks
        /// the plural key.
        /// </summary>
        public string PeopleText => Reservation?.NumberOfPeople == 1 ? Translator[TranslationKeys.Person] : Translator[TranslationKeys.People];

        public List<BookingInfoMessages> InfoMessages
        {
            get => _infoMessages;
            set => SetProperty(ref _infoMessages, value);
        }

        /// <summary>
        /// Prefers CentreNumber and falls back to CardCentreNumber when it is 0. Example:
        /// CentreNumber 0 and CardCentreNumber 12 give 12; both unset give 0, as does a null
        /// reservation.
        /// </summary>
        public int ReservationCentreNumber => TemporaryReservation == null ? 0 : (TemporaryReservation.CentreNumber != 0 ? TemporaryReservation.CentreNumber : TemporaryReservation.CardCentreNumber.GetValueOrDefault());

        /// <summary>
        /// Counts the current collection, so it needs Slots to be set.
        /// </summary>
        public bool IsMultipleSlotsAdded => Slots.Count > 1;

        private void InitializeProductServicesTimer()
        {
            // The timer is started with a callback that does nothing.
            _timerService.Init(() => { });
        }

        /// <summary>
        /// Builds the request from the current search state in _reservation; roomConfigurationId is passed
        /// through as given, null included.
        /// </summary>
        private MakeTemporaryReservationRequest CreateMakeTemporaryReservationRequest(int? roomConfigurationId)
        {
            // WorkspaceTypeId becomes 0 when no room type is set. The price token is sent only
            // when there is no InventoryId, so the request names a space either by inventory id or
            // by price token.
            var request = new MakeTemporaryReservationRequest
            {
                CentreNumber = _reservation.Centre.CentreNumber,
                WorkspaceTypeId = _reservation.MeetingRoomTypeId.GetValueOrDefault(),
                RoomConfigurationId = roomConfigurationId,
                NumberOfPeople = _reservation.NumberOfPeople,
                From = _reservation.StartDate.WithTime(_reservation.StartDate),
                To = _reservation.EndDate.WithTime(_reservation.EndDate),
                SpacePriceRefToken = !_reservation.InventoryId.HasValue ? _reservation.Workspace.WorkspacePriceReferenceToken : null,
                InventoryId = _reservation.InventoryId
            };
            // BookingId stays null when no Booking is loaded; otherwise it is the booking's Id
            // converted to int.
            request.BookingId = Booking == null ? default(int?) : Convert.ToInt32(Booking.Id);
            return request;
        }
    }
}
