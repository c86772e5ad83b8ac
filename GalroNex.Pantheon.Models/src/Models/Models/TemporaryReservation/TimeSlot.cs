/*
 * Bindable model of one time slot in a temporary reservation, carrying its identity, timing, party
 * size, room and inventory details, pricing and services. Properties that a view shows or edits go
 * through SetProperty, which stores the value and raises PropertyChanged only when it differs. The
 * rest are plain fields with no notification, so a bound view will not refresh when they change.
 * Id reads the assigned id when there is one and otherwise falls back to TempId.
 */
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Workspace;
using System;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.ObjectModel;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.TemporaryReservation
{
    public sealed class TimeSlot : ObservableObject
    {
        private string _id;

        /// <summary>
        /// Identifier used while no id is assigned; Id reads it when _id is null or empty.
        /// </summary>
        private string _TempId;

        private int _position = 0;

        private int _numberOfPeople = 0;

        private DateTime? _starTime;

        private DateTime? _endTime;

        private bool? _isUnavailable;

        private bool _shouldCheckAvailability;

        private bool _isExpanded;

        private string _servicesDisplayText;

        private bool _isOutOfHours;

        private string _bookingReferenceNumber;

        private bool _couldNotAddServices;

        private AdditionalPriceModelList _additionalPrices;

        private bool _willPaymentMethodExpire;

        private bool _isLastItem;

        private string _peopletext;

        private bool _isRoomDifferent;

        private bool _isProvisional;

        private string _inventoryDescription;

        private bool _isFreeVisit, _isPrePaidVisit;

        private string _roomName;
        private string _roomTypeName;

        private int _selectedRoomCapacity;

        private TimeSlotDiscount _selectedDuration;

        private int _inventoryId;

        private int? _inventoryConfigurationTypeId;

        private int? _productTypeId;

        private float _discountPercentage;

        private Price _price;

        private List<Service> _availableServices;

        private List<ServiceModel> _allAvailableServiceModels;

        private IEnumerable<PriceModifier> _priceModifiers;

        /// <summary>
        /// Returns _id, or TempId when _id is null or empty; for example, with _id "" and TempId
        /// "t1", Id yields "t1". Setting Id notifies only for Id.
        /// </summary>
        public string Id
        {
            get
            {
                if (string.IsNullOrEmpty(_id))
                {
                    return TempId;
                }
                else
                {
                    return _id;
                }
            }
            set
            {
                SetProperty(ref _id, value);
            }
        }

        /// <summary>
        /// Changing TempId raises no notification, so a view bound to Id will not refresh when the
        /// fallback value changes.
        /// </summary>
        public string TempId
        {
            get => _TempId;
            set => _TempId = value;
        }

        public string ImageUrl { get; set; }

        public int Position
        {
            get => _position;
            set => SetProperty(ref _position, value);
        }

        public int ReservationReference { get; set; }

        public DateTime Expiry { get; set; }

        public int WorkspaceTypeId { get; set; }

        public int? RoomConfigurationId { get; set; }

        public RoomTypeModel RoomType { get; set; }

        public int SelectedRoomCapacity
        {
            get => _selectedRoomCapacity;
            set => SetProperty(ref _selectedRoomCapacity, value);
        }

        public int NumberOfPeople
        {
            get => _numberOfPeople;
            set => SetProperty(ref _numberOfPeople, value);
        }

        /// <summary>
        /// Start and end are nullable and stored independently; no order between them is checked
        /// here.
        /// </summary>
        public DateTime? StartTime
        {
            get => _starTime;
            set => SetProperty(ref _starTime, value);
        }

        public DateTime? EndTime
        {
            get => _endTime;
            set => SetProperty(ref _endTime, value);
        }

        /// <summary>
        /// Nullable, so a binding can see null as well as true or false, and each value is kept
        /// exactly as assigned.
        /// </summary>
        public bool? IsUnavailable
        {
            get => _isUnavailable;
            set => SetProperty(ref _isUnavailable, value);
        }

        public bool ShouldCheckAvailability
        {
            get => _shouldCheckAvailability;
            set => SetProperty(ref _shouldCheckAvailability, value);
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => SetProperty(ref _isExpanded, value);
        }

        public bool IsOutOfHours
        {
            get => _isOutOfHours;
            set => SetProperty(ref _isOutOfHours, value);
        }

        public bool CouldNotAddServices
        {
            get => _couldNotAddServices;
            set => SetProperty(ref _couldNotAddServices, value);
        }

        /// <summary>
        /// SetProperty notifies only when a different list reference is assigned; changes inside
        /// the list are not reported through this property.
        /// </summary>
        public AdditionalPriceModelList AdditionalPrices
        {
            get => _additionalPrices;
            set => SetProperty(ref _additionalPrices, value);
        }

        public bool WillPaymentMethodExpire
        {
            get => _willPaymentMethodExpire;
            set => SetProperty(ref _willPaymentMethodExpire, value);
        }

        public bool IsRoomDifferent
        {
            get => _isRoomDifferent;
            set => SetProperty(ref _isRoomDifferent, value);
        }

        /// <summary>
        /// These flags, the inventory ids, the product type and the discount percentage are plain
        /// fields, so assigning them raises no PropertyChanged.
        /// </summary>
        public bool IsFreeVisit { get => _isFreeVisit; set => _isFreeVisit = value; }
        public bool IsPrePaidVisit { get => _isPrePaidVisit; set => _isPrePaidVisit = value; }
        public int InventoryId { get => _inventoryId; set => _inventoryId = value; }
        public int? InventoryConfigurationTypeId { get => _inventoryConfigurationTypeId; set => _inventoryConfigurationTypeId = value; }
        public int? ProductTypeId { get => _productTypeId; set => _productTypeId = value; }
        public float DiscountPercentage { get => _discountPercentage; set => _discountPercentage = value; }

        public string BookingReferenceNumber
        {
            get => _bookingReferenceNumber;
            set => SetProperty(ref _bookingReferenceNumber, value);
        }

        /// <summary>
        /// Price, both service lists and the price modifiers are also plain fields without
        /// notification.
        /// </summary>
        public Price Price { get => _price; set => _price = value; }

        public List<Service> AvailableServices { get => _availableServices; set => _availableServices = value; }
        /// <summary>
        /// True only for a non-null list with at least one item; when AvailableServices is null,
        /// null &gt; 0 evaluates to false. It is computed on each read and is not notified when
        /// AvailableServices is replaced.
        /// </summary>
        public bool HasAvailableServices => AvailableServices?.Count > 0;
        public List<ServiceModel> AllAvailableServiceModels { get => _allAvailableServiceModels; set => _allAvailableServiceModels = value; }

        /// <summary>
        /// These display strings are set from outside; nothing here derives them from the services
        /// or the counts.
        /// </summary>
        public string ServicesDisplayText
        {
            get => _servicesDisplayText;

            set => SetProperty(ref _servicesDisplayText, value);
        }

        /// <summary>
        /// Set by whoever owns the list of slots; this class does not compute it.
        /// </summary>
        public bool IsLastItem
        {
            get => _isLastItem;

            set => SetProperty(ref _isLastItem, value);
        }

        public string InventoryDescription
        {
            get => _inventoryDescription;

            set => SetProperty(ref _inventoryDescription, value);
        }

        public string PeopleText
        {
            get => _peopletext;

            set => SetProperty(ref _peopletext, value);
        }

        public string RoomName
        {
            get => _roomName;

            set => SetProperty(ref _roomName, value);
        }

        public string RoomTypeName
        {
            get => _roomTypeName;
            set => SetProperty(ref _roomTypeName, value);
        }

        public TimeSlotDiscount SelectedDuration
        {
            get => _selectedDuration;
            set => SetProperty(ref _selectedDuration, value);
        }

        /// <summary>
        /// Stored as the enumerable that is given, so a deferred sequence runs again on each
        /// enumeration.
        /// </summary>
        public IEnumerable<PriceModifier> PriceModifiers { get => _priceModifiers; set => _priceModifiers = value; }

        /// <summary>
        /// Unlike most other flags, IsProvisional is a plain field and does not notify.
        /// </summary>
        public bool IsProvisional { get => _isProvisional; set => _isProvisional = value; }
    }
}
