/*
 * Describes one bookable slot. It brings together the inventory and its configuration, an optional
 * start and end time, the reservation reference and expiry, and the flags for free, prepaid,
 * out-of-hours and unavailable visits. It also carries the price, the services on offer and the
 * payment methods and cards that can be used. Every property is a plain get/set over its field,
 * with no validation and no change notification, even though Price inside it is observable.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class Slot
    {
        private string _id;
        private int _inventoryId;
        /// <summary>
        /// Nullable, so a slot can exist without a time window. Callers must handle null before
        /// doing date arithmetic.
        /// </summary>
        private DateTime? _startTime;
        private DateTime? _endTime;
        private string _imageUrl;
        private InventoryConfiguration _inventoryConfiguration;
        private int _reservationReference;
        /// <summary>
        /// Not nullable, so an unset expiry reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _expiry;
        private int _workspaceTypeId;
        private int _roomConfigurationId;
        private int _numberOfPeople;
        private bool _isFreeVisit;
        private bool _isPrePaidVisit;
        private bool _isOutOfHours;
        /// <summary>
        /// Initialised to false, so IsUnavailable is null only when null is assigned explicitly.
        /// </summary>
        private bool? _isUnavailable = false;
        private float _discountPercentage;
        private Price _price;
        private IEnumerable<Service> _availableServices;
        private RoomTypeModel _roomType;
        private IEnumerable<IdNamePair> _availablePaymentMethods;
        private IEnumerable<PaymentCard> _availablePaymentCards;

        public string Id { get => _id; set => _id = value; }
        public int InventoryId { get => _inventoryId; set => _inventoryId = value; }
        public DateTime? StartTime { get => _startTime; set => _startTime = value; }
        public DateTime? EndTime { get => _endTime; set => _endTime = value; }
        public string ImageUrl { get => _imageUrl; set => _imageUrl = value; }
        public InventoryConfiguration InventoryConfiguration { get => _inventoryConfiguration; set => _inventoryConfiguration = value; }
        public int ReservationReference { get => _reservationReference; set => _reservationReference = value; }
        public DateTime Expiry { get => _expiry; set => _expiry = value; }
        public int WorkspaceTypeId { get => _workspaceTypeId; set => _workspaceTypeId = value; }
        public int RoomConfigurationId { get => _roomConfigurationId; set => _roomConfigurationId = value; }
        public RoomTypeModel RoomType { get => _roomType; set => _roomType = value; }
        public int NumberOfPeople { get => _numberOfPeople; set => _numberOfPeople = value; }
        /// <summary>
        /// if true, booking is available only once for each member
        /// </summary>
        public bool IsFreeVisit { get => _isFreeVisit; set => _isFreeVisit = value; }
        /// <summary>
        /// if true, booking exist and have already been paid
        /// </summary>
        public bool IsPrePaidVisit { get => _isPrePaidVisit; set => _isPrePaidVisit = value; }
        /// <summary>
        /// if true, booking is out of business hour
        /// </summary>
        public bool IsOutOfHours { get => _isOutOfHours; set => _isOutOfHours = value; }
        /// <summary>
        /// if true, slot can't be booked because existing bookings on user account for time period
        /// </summary>
        public bool? IsUnavailable { get => _isUnavailable; set => _isUnavailable = value; }
        /// <summary>
        /// Kept apart from Price.DiscountPercentage. Neither value is copied to or checked against
        /// the other here.
        /// </summary>
        public float DiscountPercentage { get => _discountPercentage; set => _discountPercentage = value; }
        public Price Price { get => _price; set => _price = value; }
        /// <summary>
        /// These collections stay null until assigned, so enumerating an unset one throws.
        /// </summary>
        public IEnumerable<Service> AvailableServices { get => _availableServices; set => _availableServices = value; }
        /// <summary>
        /// Exposed as AvailableBookingPaymentMethods, although its field is
        /// _availablePaymentMethods.
        /// </summary>
        public IEnumerable<IdNamePair> AvailableBookingPaymentMethods { get => _availablePaymentMethods; set => _availablePaymentMethods = value; }
        public IEnumerable<PaymentCard> AvailablePaymentCards { get => _availablePaymentCards; set => _availablePaymentCards = value; }
    }
}
