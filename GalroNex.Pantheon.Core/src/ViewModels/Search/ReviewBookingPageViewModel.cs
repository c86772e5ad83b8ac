/*
 * Backs the screen where a user reviews a booking and completes it, in a partial class whose shown
 * part resolves services, wires commands and exposes bindable state. The constructor gets most
 * services from the dependency wrapper, builds one command per user action, and seeds the
 * info-message list. Per-slot commands take the TimeSlot they act on, so a single command serves
 * every entry in Slots. Several property setters also raise change notifications for other
 * properties, so bound views re-read those values whenever the source value is assigned.
 */
using Xamarin.Essentials.Interfaces;

using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;

using Rg.Plugins.Popup.Services;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Core.Common.Utils;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed partial class ReviewBookingPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Service references are assigned once in the constructor and never reassigned, since
        /// every one is readonly.
        /// </summary>
        private readonly ITemporaryReservationRemoteService _temporaryReservationService;
        private readonly ITimerService _timerService;
        private readonly IPoliciesRemoteService _policiesService;
        private readonly IBrowser _browser;
        private readonly IPaymentRemoteService _paymentService;
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IAccountFinancialsRemoteService _accountFinancialsRemoteService;
        private readonly IPageTracker _pageTracker;
        private readonly IAddCardCoordinator _addCardCoordinator;
        private readonly ICountriesRemoteService _countriesRemoteService;
        private readonly IAccountCoordinator _accountCoordinator;
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IWorkspacesDiscountsRemoteService _workspacesDiscountsRemoteService;
        private readonly IDateTimePickerDialog _dateTimePickerDialog;
        private readonly IBenefitsRemoteService _benefitsRemoteService;
        /// <summary>
        /// Computed once at construction, so a change to the user's permissions while the page is
        /// open does not change this value.
        /// </summary>
        private readonly bool _canViewInvoiceContactSection;
        /// <summary>
        /// Kept as a field so that this exact instance, which the constructor also puts into
        /// InfoMessages, stays reachable by reference.
        /// </summary>
        private readonly BookingInfoMessages _impossibleReservationBookingInfoMessages;

        /// <summary>
        /// The type name is written in full so it is not confused with the imported namespace of
        /// the same name.
        /// </summary>
        private GalroNex.Pantheon.Models.Models.TemporaryReservation.TemporaryReservation _temporaryReservation;
        private List<ContactLanguage> _languages;
        private BookingItemModel _booking;
        private ContactSimple _selectedHost;
        private ContactSimple _selectedInvoiceContact;
        private string _reccurenceText;
        private List<ServiceModel> _selectedServiceList;
        private string _purchaseOrderReference;
        private List<BookingInfoMessages> _infoMessages;
        private TimeSlot _selectedTimeSlot;
        private ReservationModel _reservation;
        private AdditionalPriceModelList _additionalPrices;
        private string _checkAvailabilityMessage;
        private Price _bookingPrice;
        private BookingRecurrenceTypeItem _timeSlotRecurrenceType;
        private ObservableCollection<TimeSlot> _timeSlots;
        /// <summary>
        /// Starts true, unlike most flags here, which start false.
        /// </summary>
        private bool _addPaymentOptionsVisible = true;
        private bool _containsUnselectedTimeSlot;
        private bool _checkInvoiceTabTitleColor;
        private bool _isCompleteButtonEnabled;
        private bool _isInvoiceContactSectionValid;
        private bool _hasFreeVisits;
        private bool _isTaxNumberValid;
        private string _defaultEmailOrDefaultPhoneValidationMessage;
        private PaymentItemViewModel _selectedPaymentItemViewModel;
        private IEnumerable<GetPaymentMethodResponse> _paymentMethods;
        private bool _showPaymentMethods = false;
        private IEnumerable<CentreDefaultPaymentMethods> _centreDefaultPaymentMethods;
        private bool _isAddNewPaymentMethodButtonVisible;
        private Account _account;
        private RoomType _roomType;
        private TaxNumberSetting _taxNumberSetting;
        /// <summary>
        /// Starts true, so tax-number checks on focus are on until something turns them off.
        /// </summary>
        private bool _validateTaxNumberOnFocus = true;
        private FiscalStatus _fiscalStatus;
        private bool _isValid;
        private FiscalStatusTypesConfiguration _fiscalStatusTypesConfiguration;
        private string _taxText;
        private string _taxRemovedDateInformation;
        private decimal _taxAmount;
        private string _optInOfferCriteria;
        private List<TimeSlotDiscount> _appliedTimeSlotDiscount;
        /// <summary>
        /// Initialised to an empty list, so reads before any free visits are loaded see no items
        /// rather than null.
        /// </summary>
        private List<FreeVisit> _freeVisits = new List<FreeVisit>();

        /// <summary>
        /// Twelve services come from the dependency wrapper and three arrive as direct constructor
        /// parameters; both kinds end up in the same readonly fields.
        /// </summary>
        public ReviewBookingPageViewModel(IBaseService baseService,
                                          IDependencyWrapper<ReviewBookingPageViewModel> dependencyWrapper,
                                          IWorkspacesDiscountsRemoteService workspacesDiscountsRemoteService,
                                          IDateTimePickerDialog dateTimePickerDialog,
                                          IBenefitsRemoteService benefitsRemoteService) : base(baseService)
        {
            _temporaryReservationService = dependencyWrapper.Get<ITemporaryReservationRemoteService>();
            _timerService = dependencyWrapper.Get<ITimerService>();
            _centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            _policiesService = dependencyWrapper.Get<IPoliciesRemoteService>();
            _browser = dependencyWrapper.Get<IBrowser>();
            _paymentService = dependencyWrapper.Get<IPaymentRemoteService>();
            _accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            _accountFinancialsRemoteService = dependencyWrapper.Get<IAccountFinancialsRemoteService>();
            _pageTracker = dependencyWrapper.Get<IPageTracker>();
            _addCardCoordinator = dependencyWrapper.Get<IAddCardCoordinator>();
            _countriesRemoteService = dependencyWrapper.Get<ICountriesRemoteService>();
            // Starts empty rather than null, so code that adds or counts selected services works
            // before any are chosen.
            _selectedServiceList = new List<ServiceModel>();
            _accountCoordinator = dependencyWrapper.Get<IAccountCoordinator>();
            _workspacesDiscountsRemoteService = workspacesDiscountsRemoteService;
            _dateTimePickerDialog = dateTimePickerDialog;
            _benefitsRemoteService = benefitsRemoteService;

            SelectMeetingHostCommand = new CustomAsyncCommand(OnSelectMeetingHostTapped);
            SelectInvoiceContactCommand = new CustomAsyncCommand(OnSelectInvoiceContactTapped);
            SelectServicesCommand = new CustomAsyncCommand(OnSelectServicesTapped);
            SelectReccurenceCommand = new CustomAsyncCommand(OnSelectReccurenceTapped);
            SelectPaymentMethodCommand = new CustomAsyncCommand(OnSelectPaymentMethodTapped);
            AddCompanyDetailsCommand = new CustomAsyncCommand(OnAddCompanyDetailsTapped);
            AddAnotherTimeSlotCommand = new CustomAsyncCommand(OnAddAnotherTimeSlotTapped);
            NavigateToHelpWebsiteCommand = new CustomAsyncCommand(OnNavigateToHelpWebsiteTapped);
            // This is the only command built with a can-execute check, so CanCompleteCommand
            // decides whether completing the booking can run.
            CompleteBookingCommand = new CustomAsyncCommand(OnCompleteBookingTapped, CanCompleteCommand);
            AddPaymentMethodCommand = new CustomAsyncCommand(OnAddPaymentMethodTapped);

            // Each per-slot command receives the TimeSlot from its binding, so one instance
            // handles the tapped slot in any row of Slots.
            RemoveSlotCommand = new CustomAsyncCommand<TimeSlot>(OnRemoveSlotTapped);
            CheckAvailabilitySlotCommand = new CustomAsyncCommand<TimeSlot>(OnCheckAvailabilityTapped);
            ChooseNumberofPeopleCommand = new CustomAsyncCommand<TimeSlot>(OnChooseNumberOfPeopleTapped);
            SelectStartAndEndTimeCommand = new CustomAsyncCommand<TimeSlot>(OnSelectStartAndEndTimeTapped);
            ChooseMeetingRoomCommand = new CustomAsyncCommand<TimeSlot>(OnChooseMeetingRoomTapped);
            ChooseServicesCommand = new CustomAsyncCommand<TimeSlot>(OnChooseServicesTapped);
            // A plain synchronous Command, unlike every other command here, which is a
            // CustomAsyncCommand.
            ExpanderHeaderCommand = new Command<TimeSlot>(OnExpanderHeaderTapped);
            SelectDateCommand = new CustomAsyncCommand<TimeSlot>(OnSelectDateCommand);
            SelectDurationCommand = new CustomAsyncCommand<TimeSlot>(OnSelectDurationCommand);

            // Checks the invoice permissions against the current user context when the page is
            // built.
            _canViewInvoiceContactSection = UserContext.HasPermissions(Permissions.InvoiceMN, Permissions.InvoiceMY);

            // Slots starts as an empty observable collection, so the view can bind to it before
            // any slot is added.
            Slots = new ObservableCollection<TimeSlot>();
            // Builds the message from translated text with a false flag and an error toast type.
            _impossibleReservationBookingInfoMessages = new BookingInfoMessages(
                Translator[StringResources.Impossible_Reservation_Info_Messages],
                false,
                ToastType.Error);
            // InfoMessages starts with exactly one entry, the impossible-reservation message
            // created just above.
            InfoMessages = new List<BookingInfoMessages>
            {
                _impossibleReservationBookingInfoMessages
            };
        }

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

        /// <summary>
        /// Unlike the commands above, the per-slot commands have public setters, so code outside
        /// the constructor can replace them; the constructor assigns each one once.
        /// </summary>
        public IAsyncCommand<TimeSlot> RemoveSlotCommand { get; set; }

        public IAsyncCommand<TimeSlot> ChooseNumberofPeopleCommand { get; set; }

        public IAsyncCommand<TimeSlot> SelectStartAndEndTimeCommand { get; set; }

        public IAsyncCommand<TimeSlot> ChooseMeetingRoomCommand { get; set; }

        public IAsyncCommand<TimeSlot> CheckAvailabilitySlotCommand { get; set; }

        public IAsyncCommand<TimeSlot> ChooseServicesCommand { get; set; }

        public ICommand ExpanderHeaderCommand { get; set; }

        /// <summary>
        /// Date and duration selection are get-only, like the page-level commands, even though they
        /// take a TimeSlot.
        /// </summary>
        public IAsyncCommand<TimeSlot> SelectDateCommand { get; }

        public IAsyncCommand<TimeSlot> SelectDurationCommand { get; }

        /// <summary>
        /// Raises a notification only for itself; no dependent property is re-announced when the
        /// reservation changes.
        /// </summary>
        public ReservationModel Reservation
        {
            get => _reservation;
            set => SetProperty(ref _reservation, value);
        }

        /// <summary>
        /// Also re-announces IsMandatoryFieldsSet and HostContact, because both depend on the
        /// chosen host.
        /// </summary>
        public ContactSimple SelectedHost
        {
            get => _selectedHost;
            set
            {
                // The two extra notifications below ignore SetProperty's result, so assigning the
                // same host again still makes the view re-read IsMandatoryFieldsSet and
                // HostContact.
                SetProperty(ref _selectedHost, value);
                OnPropertyChanged(nameof(IsMandatoryFieldsSet));
                OnPropertyChanged(nameof(HostContact));
            }
        }

        /// <summary>
        /// A new invoice contact can change whether the complete button is enabled, so
        /// IsCompleteButtonEnabled and BillingContact are re-announced on every assignment, whether
        /// or not the value changed.
        /// </summary>
        public ContactSimple SelectedInvoiceContact
        {
            get => _selectedInvoiceContact;
            set
            {
                SetProperty(ref _selectedInvoiceContact, value);
                OnPropertyChanged(nameof(IsCompleteButtonEnabled));
                OnPropertyChanged(nameof(BillingContact));
            }
        }

        /// <summary>
        /// Holds the recurrence label shown to the user, stored in the _reccurenceText field.
        /// </summary>
        public string SelectedReccurenceText
        {
            get => _reccurenceText;

            set => SetProperty(ref _reccurenceText, value);
        }

        /// <summary>
        /// Backed by _timeSlotRecurrenceType, not by a field named after this property, so search
        /// for that field when tracing where the recurrence item is set.
        /// </summary>
        public BookingRecurrenceTypeItem SelectedReccurenceItem
        {
            get => _timeSlotRecurrenceType;

            set => SetProperty(ref _timeSlotRecurrenceType, value);
        }

        /// <summary>
        /// A free-text reference stored as entered; the setter does not validate or trim it.
        /// </summary>
        public string PurchaseOrderReference
        {
            get => _purchaseOrderReference;

            set => SetProperty(ref _purchaseOrderReference, value);
        }

        /// <summary>
        /// Assigning a price re-announces ShowPrice and DisplayBookingTotalPrice, so both are
        /// re-read each time, including when the same price object is assigned again.
        /// </summary>
        public Price BookingPrice
        {
            get => _bookingPrice;

            set
            {
                SetProperty(ref _bookingPrice, value);
                OnPropertyChanged(nameof(ShowPrice));
                OnPropertyChanged(nameof(DisplayBookingTotalPrice));
            }
        }

        /// <summary>
        /// Only this property is announced on change, so any displayed total that depends on
        /// additional prices must be refreshed by whatever code assigns this list.
        /// </summary>
        public AdditionalPriceModelList AdditionalPrices
        {
            get => _additionalPrices;

            set => SetProperty(ref _additionalPrices, value);
        }
    }
}
