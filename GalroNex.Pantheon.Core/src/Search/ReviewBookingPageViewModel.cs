/*
 * View model behind the booking review page: it holds the temporary reservation, its time slots,
 * the selected host, invoice contact, recurrence and payment details, and the price and room
 * details shown for the booking. The constructor resolves each remote service from the dependency
 * wrapper, binds every command to a private handler, reads the booking permissions once and seeds
 * the page's two info messages. Most properties follow one pattern: they store the value through
 * SetProperty, then raise change notifications for the derived properties that read it. Assigning
 * TemporaryReservation drives the most state, because it fills the workspace name, rebuilds Slots
 * and refreshes the centre, price and payment label bindings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Access.Home.ViewModels;
using GalroNex.Pantheon.Core.Access.ViewModels.Home;
using GalroNex.Pantheon.Core.Booking.Common.Abstractions;
using GalroNex.Pantheon.Core.Booking.Models;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Attributes.Navigation;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Constants.Controls.Labels;
using GalroNex.Pantheon.Core.Common.Constants.Enums;
using GalroNex.Pantheon.Core.Common.Constants.Enums.Extensions;
using GalroNex.Pantheon.Core.Common.Constants.Enums.Navigation;
using GalroNex.Pantheon.Core.Common.Constants.Enums.Timers;
using GalroNex.Pantheon.Core.Common.Constants.Fonts;
using GalroNex.Pantheon.Core.Common.Constants.Navigation;
using GalroNex.Pantheon.Core.Common.Constants.Plugins;
using GalroNex.Pantheon.Core.Common.Constants.Plugins.Enums;
using GalroNex.Pantheon.Core.Common.Constants.Plugins.Views;
using GalroNex.Pantheon.Core.Common.Domain.DalvivanSpaceIntegration.Requests.CheckOut;
using GalroNex.Pantheon.Core.Common.Domain.DalvivanSpaceIntegration.RetailIntegration.Payment;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Helpers.ResourceFiles;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Constants.Payment;
using GalroNex.Pantheon.Core.Document.Models;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Booking;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Home.ViewModels;
using GalroNex.Pantheon.Core.Models.Booking;
using GalroNex.Pantheon.Core.Models.Common;
using GalroNex.Pantheon.Core.Models.Payment;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Settings;
using GalroNex.Pantheon.Core.Static;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Components.Popup;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Bookings.RemoteResponse;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.Almonde;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Countries;
using GalroNex.Pantheon.Models.Models.Credits;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.Financials;
using GalroNex.Pantheon.Models.Models.HelpDesk;
using GalroNex.Pantheon.Models.Models.DalvivanSpaceIntegration.ExternalInvitation;
using GalroNex.Pantheon.Models.Models.DalvivanSpaceIntegration.RetailIntegration.Response;
using GalroNex.Pantheon.Models.Models.Policies;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Newtonsoft.Json;
using GalroNex.Pantheon.Api.Models.Booking;
using GalroNex.Pantheon.Common.Constants;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Common.Constants.Booking;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Search
{
    public partial class ReviewBookingPageViewModel : BaseViewModel
    {
        #region Private Fields

        /// <summary>
        /// Each readonly dependency below is assigned only in the constructor, through the
        /// dependency wrapper, and is never replaced afterwards.
        /// </summary>
        private readonly ITemporaryReservationRemoteService _temporaryReservationRemoteService;
        private readonly ITimerService _timerService;
        private readonly IPoliciesRemoteService _policiesRemoteService;
        private readonly IBrowser _browser;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IAccountFinancialsRemoteService _accountFinancialsRemoteService;
        private readonly IPageTracker _pageTracker;
        private readonly IAddCardCoordinator _addCardCoordinator;
        private readonly ICountriesRemoteService _countriesRemoteService;
        private readonly IAccountCoordinator _accountCoordinator;
        private readonly ICentreRemoteService _centreRemoteService;
        /// <summary>
        /// These two messages are created once in the constructor and kept here so the same
        /// instances stay in the InfoMessages list the page displays.
        /// </summary>
        private readonly BookingInfoMessages _primaryInfoMessage;
        private readonly BookingInfoMessages _secondaryInfoMessage;
        /// <summary>
        /// Evaluated once at construction, so a permission change after the page opens is not
        /// reflected in this instance.
        /// </summary>
        private readonly bool _canCreateBookings;
        /// <summary>
        /// Backing field for TemporaryReservation; assigning the property also rebuilds Slots and
        /// may fill the workspace name, so set it through the property rather than here.
        /// </summary>
        private GalroNex.Pantheon.Models.Models.TemporaryReservation.TemporaryReservation _temporaryReservation;
        private List<ContactLanguage> _contactLanguages;

        #endregion

        #region Public Fields
        public BookingItemModel _booking;

        #endregion

        #region Private Members

        private ContactSimple _selectedHost;

        private ContactSimple _selectedInvoiceContact;

        private string _selectedReccurenceText;

        /// <summary>
        /// Starts as an empty list rather than null, so SelectedServices can build its display text
        /// before any services are chosen.
        /// </summary>
        private List<ServiceModel> _services = new List<ServiceModel>();

        private string _summaryText;

        private List<BookingInfoMessages> _bookingInfoMessages;

        /// <summary>
        /// Stays null until a slot is chosen through the SelectedTimeSlotForNavigate property.
        /// </summary>
        private TimeSlot _selectedTimeSlotForNavigate = null;

        private ReservationModel _reservation;

        private AdditionalPriceModelList _additionalPrices;

        private string _purchaseOrderReference;

        private Price _bookingPrice;

        private BookingRecurrenceTypeItem _selectedReccurenceItem;

        private ObservableCollection<TimeSlot> _slots;

        private bool _isDataLoaded;

        private bool _isProcessing;

        private bool _isSlotsUpdated;

        private string _paymentMethodText;

        private PaymentItemViewModel _selectedPaymentItem;

        private IEnumerable<GetPaymentMethodResponse> _paymentMethods;

        private bool _hasPaymentMethods;

        private IEnumerable<CentreDefaultPaymentMethods> _centreDefaultPaymentMethods;

        private bool _hasCentreDefaultPaymentMethods;

        private Account _account;

        private TaxNumberSetting _taxNumberSetting;

        private GalroNex.Pantheon.Models.Models.FiscalStatus.FiscalStatus _fiscalStatus;

        private bool _isFiscalStatusRequired;

        private string _roomName;

        private string _roomTypeName;

        private decimal _totalPrice;

        private string _totalPriceFormatted;

        #endregion

        #region Constructor

        /// <summary>
        /// Starts true, so the control for adding another time slot shows until something sets
        /// IsAddToSlotsVisible to false.
        /// </summary>
        private bool _isAddToSlotsVisible = true;

        private bool _isEditMode = false;

        /// <summary>
        /// Starts at RoomType.Default until a room type is applied.
        /// </summary>
        private RoomType _roomType = RoomType.Default;

        /// <summary>
        /// Starts true; lets appearance handling tell the first time the page is shown apart from
        /// later returns to it.
        /// </summary>
        private bool _isFirstAppearance = true;

        /// <summary>
        /// Everything the page needs is resolved from the dependency wrapper and the base service,
        /// so the view model has no constructor dependencies of its own beyond those two.
        /// </summary>
        public ReviewBookingPageViewModel(
            IBaseService baseService,
            IDependencyWrapper<ReviewBookingPageViewModel> dependencyWrapper)
            : base(baseService)
        {
            this._temporaryReservationRemoteService = dependencyWrapper.Get<ITemporaryReservationRemoteService>();
            this._timerService = dependencyWrapper.Get<ITimerService>();
            this._centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            this._policiesRemoteService = dependencyWrapper.Get<IPoliciesRemoteService>();
            this._browser = dependencyWrapper.Get<IBrowser>();
            this._paymentRemoteService = dependencyWrapper.Get<IPaymentRemoteService>();
            this._accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            this._accountFinancialsRemoteService = dependencyWrapper.Get<IAccountFinancialsRemoteService>();
            this._pageTracker = dependencyWrapper.Get<IPageTracker>();
            this._addCardCoordinator = dependencyWrapper.Get<IAddCardCoordinator>();
            this._countriesRemoteService = dependencyWrapper.Get<ICountriesRemoteService>();
            this._accountCoordinator = dependencyWrapper.Get<IAccountCoordinator>();

            SelectMeetingHostCommand = new CustomAsyncCommand(e);
            SelectInvoiceContactCommand = new CustomAsyncCommand(F);
            SelectServicesCommand = new CustomAsyncCommand(f);
            SelectReccurenceCommand = new CustomAsyncCommand(G);
            SelectPaymentMethodCommand = new CustomAsyncCommand(g);
            AddAnotherTimeSlotCommand = new CustomAsyncCommand(H);
            NavigateToHelpWebsiteCommand = new CustomAsyncCommand(h);
            CompleteBookingCommand = new CustomAsyncCommand(I, m);
            AddPaymentMethodCommand = new CustomAsyncCommand(i);
            AddCompanyDetailsCommand = new CustomAsyncCommand(J);

            // These commands take the TimeSlot the bound item passes in; reused handler names such
            // as e, F and G are resolved against the generic delegate type each command expects,
            // which separates them from the same names used above.
            RemoveSlotCommand = new CustomAsyncCommand<TimeSlot>(E);
            CheckAvailabilitySlotCommand = new CustomAsyncCommand<TimeSlot>(e);
            ChooseNumberofPeopleCommand = new CustomAsyncCommand<TimeSlot>(F);
            SelectStartAndEndTimeCommand = new CustomAsyncCommand<TimeSlot>(f);
            ChooseMeetingRoomCommand = new CustomAsyncCommand<TimeSlot>(G);
            ChooseServicesCommand = new CustomAsyncCommand<TimeSlot>(g);
            // Unlike the others this is a synchronous Xamarin.Forms Command, so its handler runs
            // on the calling thread and is not awaited.
            ExpanderHeaderCommand = new Command<TimeSlot>(H);

            // Read here so the result is fixed for the life of this view model.
            _canCreateBookings = UserContext.HasPermissions(Permissions.CreateBookings, Permissions.UserBookings);
            // Starts empty so the slot list is bound to a collection before any temporary
            // reservation arrives.
            Slots = new ObservableCollection<TimeSlot>();

            // Both messages start with the flag false; the first is shown as a warning toast style
            // and the second as info, and both texts come from the translator when the view model
            // is created.
            _primaryInfoMessage = new BookingInfoMessages(Translator["ReviewBooking_InfoMessage_1"], false, ToastType.Warning);
            _secondaryInfoMessage = new BookingInfoMessages(Translator["ReviewBooking_InfoMessage_2"], false, ToastType.Info);
            // The primary message comes first in the list, so it is listed before the secondary
            // one.
            InfoMessages = new List<BookingInfoMessages> { _primaryInfoMessage, _secondaryInfoMessage };
        }

        private bool _isCompletingBooking;

        #endregion

        #region Properties

        public IAsyncCommand SelectMeetingHostCommand { get; }

        public IAsyncCommand SelectInvoiceContactCommand { get; }

        public IAsyncCommand SelectServicesCommand { get; }

        public IAsyncCommand SelectReccurenceCommand { get; }

        public IAsyncCommand SelectPaymentMethodCommand { get; }

        public IAsyncCommand AddCompanyDetailsCommand { get; }

        public IAsyncCommand AddAnotherTimeSlotCommand { get; }

        public IAsyncCommand NavigateToHelpWebsiteCommand { get; }

        public IAsyncCommand CompleteBookingCommand { get; }

        public IAsyncCommand AddPaymentMethodCommand { get; }

        public IAsyncCommand<TimeSlot> RemoveSlotCommand { get; set; }

        public IAsyncCommand<TimeSlot> ChooseNumberofPeopleCommand { get; set; }

        public IAsyncCommand<TimeSlot> SelectStartAndEndTimeCommand { get; set; }

        public IAsyncCommand<TimeSlot> ChooseMeetingRoomCommand { get; set; }

        public IAsyncCommand<TimeSlot> CheckAvailabilitySlotCommand { get; set; }

        public IAsyncCommand<TimeSlot> ChooseServicesCommand { get; set; }

        public Command<TimeSlot> ExpanderHeaderCommand { get; set; }

        public ReservationModel Reservation
        {
            get
            {
                return _reservation;
            }
            set
            {
                SetProperty(ref _reservation, value);
            }
        }

        public ContactSimple SelectedHost
        {
            get
            {
                return _selectedHost;
            }
            set
            {
                // CribHeaderLabel depends on the selected host, so it is notified on every
                // assignment, even when SetProperty finds the value unchanged.
                SetProperty(ref _selectedHost, value);
                OnPropertyChanged(nameof(CribHeaderLabel));
            }
        }

        public ContactSimple SelectedInvoiceContact
        {
            get
            {
                return _selectedInvoiceContact;
            }
            set
            {
                // Raises the commercial-name notification after storing the contact, so the view
                // reads the name of the new contact.
                SetProperty(ref _selectedInvoiceContact, value);
                OnPropertyChanged(nameof(SelectedInvoiceContactCommercialName));
            }
        }

        public string SelectedReccurenceText
        {
            get
            {
                return _selectedReccurenceText;
            }
            set
            {
                SetProperty(ref _selectedReccurenceText, value);
            }
        }

        public BookingRecurrenceTypeItem SelectedReccurenceItem
        {
            get
            {
                return _selectedReccurenceItem;
            }
            set
            {
                SetProperty(ref _selectedReccurenceItem, value);
            }
        }


        public string PurchaseOrderReference
        {
            get
            {
                return _purchaseOrderReference;
            }
            set
            {
                SetProperty(ref _purchaseOrderReference, value);
            }
        }

        public Price BookingPrice
        {
            get
            {
                return _bookingPrice;
            }
            set
            {
                // Both purchase order properties are notified after storing the price, because
                // their values depend on the current BookingPrice.
                SetProperty(ref _bookingPrice, value);
                OnPropertyChanged(nameof(PurchaseOrderNotRequired));
                OnPropertyChanged(nameof(PurchaseOrderRequiredCustom));
            }
        }

        public AdditionalPriceModelList AdditionalPrices
        {
            get
            {
                return _additionalPrices;
            }
            set
            {
                SetProperty(ref _additionalPrices, value);
            }
        }

        /// <summary>
        /// Setting this refreshes several bound values at once: the workspace name, the Slots
        /// collection and the centre, price and payment label notifications.
        /// </summary>
        public GalroNex.Pantheon.Models.Models.TemporaryReservation.TemporaryReservation TemporaryReservation
        {
            get
            {
                return _temporaryReservation;
            }
            set
            {
                // Stored first, so the steps below read the new reservation through the field.
                SetProperty(ref _temporaryReservation, value);

                // The workspace name is filled only when a Reservation exists, its workspace name
                // is null or empty and the new reservation has at least one slot; an existing name
                // is never overwritten.
                if (Reservation != null && string.IsNullOrEmpty(Reservation.Workspace.Name) && _temporaryReservation?.Slots.FirstOrDefault() != null)
                {
                    // Takes the inventory description of the first slot, so with slots for two
                    // different inventories only the first one names the workspace.
                    Reservation.Workspace.Name = _temporaryReservation.Slots.FirstOrDefault().InventoryDescription;
                    OnPropertyChanged(nameof(CribName));
                }

                // A null value leaves the previous Slots collection in place rather than clearing
                // it.
                if (value != null)
                {
                    // A new ObservableCollection copies the reservation's slots, so later adds or
                    // removals on Slots do not change value.Slots itself, though both hold the
                    // same TimeSlot objects.
                    Slots = new ObservableCollection<TimeSlot>(value.Slots);
                }

                // Raised on every assignment, including null, so bindings to the centre, price and
                // payment label re-read their values from the new reservation.
                OnPropertyChanged(nameof(Centre));
                OnPropertyChanged(nameof(BookingPrice));
                OnPropertyChanged(nameof(AddPaymentMethodLabel));
            }
        }

        /// <summary>
        /// Replacing this collection raises a change for Slots itself; bindings then follow the new
        /// instance, while edits to its items raise collection events instead.
        /// </summary>
        public ObservableCollection<TimeSlot> Slots
        {
            get
            {
                return _slots;
            }
            set
            {
                SetProperty(ref _slots, value);
            }
        }

        /// <summary>
        /// Bound visibility for the add-another-slot control; starts visible.
        /// </summary>
        public bool IsAddToSlotsVisible
        {
            get
            {
                return _isAddToSlotsVisible;
            }
            set
            {
                SetProperty(ref _isAddToSlotsVisible, value);
            }
        }

        /// <summary>
        /// Holds the slot passed on when navigating away from this page, and stays null until one
        /// is chosen.
        /// </summary>
        public TimeSlot SelectedTimeSlotForNavigate
        {
            get
            {
                return _selectedTimeSlotForNavigate;
            }
            set
            {
                SetProperty(ref _selectedTimeSlotForNavigate, value);
            }
        }

        public string RoomName
        {
            get
            {
                return _roomName;
            }
            set
            {
                SetProperty(ref _roomName, value);
            }
        }

        public string RoomTypeName
        {
            get
            {
                return _roomTypeName;
            }
            set
            {
                SetProperty(ref _roomTypeName, value);
            }
        }

        /// <summary>
        /// Stored separately from TotalPriceFormatted; setting one does not update the other, so
        /// both must be assigned together to stay in step.
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                return _totalPrice;
            }
            set
            {
                SetProperty(ref _totalPrice, value);
            }
        }

        /// <summary>
        /// Display text for the total, assigned independently of TotalPrice.
        /// </summary>
        public string TotalPriceFormatted
        {
            get
            {
                return _totalPriceFormatted;
            }
            set
            {
                SetProperty(ref _totalPriceFormatted, value);
            }
        }

        /// <summary>
        /// Computed on each read from the current services list; it has no backing field, so a
        /// change to _services reaches the view only if something raises a notification for
        /// SelectedServices.
        /// </summary>
        public string SelectedServices => BookingPriceCalculator.GetDisplayServiceText(_services);

        #endregion

    }
}
