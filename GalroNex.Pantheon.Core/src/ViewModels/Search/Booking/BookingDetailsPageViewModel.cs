/*
 * Backs the page that shows one booking and the actions a user can take on it. OnNavigatedToAsync
 * reads the incoming parameters, then loads the booking details and the meeting invites in
 * parallel. The results become display text, prices, a service list, attendee names, and the flags
 * and tooltips that enable or block each action. The commands read that shared state
 * (_bookingModel, _bookingId, _oldServices, _newServices, _contacts) to navigate elsewhere, open
 * the terms link, or add a calendar event. The derivation steps must run in a set order, because
 * later steps read fields that earlier ones write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Policies;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Plugin.Calendars.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Models.Models.Common.Extensions;
#pragma warning disable 1591

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking
{
    public sealed class BookingDetailsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Prefixes for translation keys; SetActionsExpression appends a reason constant to one of
        /// them and looks the joined key up in Translator, giving one tooltip text per action for
        /// the same reason.
        /// </summary>
        private const string AMEND_TOOLTIP = "BOOKING.BOOKING_DETAILS_PAGE.AMENDTOOLTIP_";
        private const string CANCEL_TOOLTIP = "BOOKING.BOOKING_DETAILS_PAGE.CANCELTOOLTIP_";
        private const string SERVICES_TOOLTIP = "BOOKING.BOOKING_DETAILS_PAGE.SERVICESTOOLTIP_";
        private readonly ICenterCoordinator _centreCoordinator;
        private readonly IBookingRemoteService _bookingService;
        private readonly ICalendarService _calendarService;
        private readonly IPermissionsService _permissionsService;
        private readonly IBrowser _browser;
        private readonly IPoliciesRemoteService _policiesRemoteService;
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;
        private readonly IReservationRemoteService _cmrService;
        private readonly ITelemetryService _telemetryService;

        /// <summary>
        /// Set only from the BookingId navigation parameter; the invites request, the calendar
        /// event fetch and the attendee pages all use it.
        /// </summary>
        private string _bookingId;
        /// <summary>
        /// The services actually on the booking: mapped from its booked services on load, or the
        /// IsSelected entries of a list returned from another page. Price calculation and the amend
        /// merge read it.
        /// </summary>
        private List<ServiceModel> _newServices;
        /// <summary>
        /// The full service list shown for selection: available services plus any booked service
        /// not among them. It is passed to the add-service page and becomes BookedServices when
        /// amending.
        /// </summary>
        private List<ServiceModel> _oldServices;
        /// <summary>
        /// Attendees for this booking. It starts empty, is replaced by a Contacts navigation
        /// parameter (which can leave it null) or filled from the invite response, and is passed on
        /// to the attendee and amend pages.
        /// </summary>
        private List<ContactLanguage> _contacts;

        private AdditionalPriceModelList _additionalPrices;
        private BookingModel _bookingModel;
        private string _bookerName;
        private string _meetingHost;
        private string _invoiceContact;
        private bool _canBeModified;
        private bool _canCancelBooking;
        private bool _isBookingCancelled;
        private SaleStatus _saleStatus;
        private bool _isSaleStatusShown;
        /// <summary>
        /// These flags start true and SetActionsExpression only ever lowers them; the one exception
        /// is CanAmendAndCancel, which its second branch recomputes. So a reload within the same
        /// instance cannot re-enable an action that an earlier pass blocked.
        /// </summary>
        private bool _isAttendeesShown = true;
        private string _selectedServices;
        private bool _isFeeVisible;
        private bool _canAddAttendees = true;
        private bool _canAddServices = true;
        private bool _canAmendAndCancel = true;
        private bool _canRebook = true;
        private bool _canManageAttendees = true;
        private string _attendeesLabel;
        private string _rebookBookingTooltip;
        private string _ammendBookingTooltip;
        private string _cancelBookingTooltip;
        private string _addServiceTooltip;

        public IAsyncCommand OpenContactCentreCommand { get; }
        public IAsyncCommand OpenReBookMeetingCommand { get; }
        public IAsyncCommand OpenTermsAndConditionsCommand { get; }
        public IAsyncCommand AddToCalendarCommand { get; }
        public IAsyncCommand OpenManageAttendeesCommand { get; }
        public IAsyncCommand OpenAmendBookingCommand { get; }
        public IAsyncCommand OpenCancelBookingCommand { get; }
        public IAsyncCommand OpenAddServicesCommand { get; }
        public IAsyncCommand OpenCentreDetailsCommand { get; }
        public IAsyncCommand AddAttendeesCommand { get; }
        public IAsyncCommand GetDirectionCommand { get; }

        /// <summary>
        /// Resolves every collaborator from the dependency wrapper, then binds each command to a
        /// private handler. No data loads here; that waits for OnNavigatedToAsync.
        /// </summary>
        public BookingDetailsPageViewModel(IBaseService baseService, IDependencyWrapper<BookingDetailsPageViewModel> dependencyWrapper)
            : base(baseService)
        {
            _centreCoordinator = dependencyWrapper.Get<ICenterCoordinator>();
            _bookingService = dependencyWrapper.Get<IBookingRemoteService>();
            _calendarService = dependencyWrapper.Get<ICalendarService>();
            _makeBookingCoordinator = dependencyWrapper.Get<IMakeBookingCoordinator>();
            _permissionsService = dependencyWrapper.Get<IPermissionsService>();
            _browser = dependencyWrapper.Get<IBrowser>();
            _policiesRemoteService = dependencyWrapper.Get<IPoliciesRemoteService>();
            _cmrService = dependencyWrapper.Get<IReservationRemoteService>();
            _telemetryService = dependencyWrapper.Get<ITelemetryService>();
            
            OpenContactCentreCommand = new CustomAsyncCommand(ExecuteOpenContactCentreAsync);
            OpenReBookMeetingCommand = new CustomAsyncCommand(ExecuteOpenReBookMeetingAsync);
            OpenTermsAndConditionsCommand = new CustomAsyncCommand(ExecuteOpenTermsAndConditionsAsync);
            AddToCalendarCommand = new CustomAsyncCommand(ExecuteAddToCalendarCommandAsync);
            OpenManageAttendeesCommand = new CustomAsyncCommand(ExecuteOpenManageAttendeesPageAsync);
            OpenAmendBookingCommand = new CustomAsyncCommand(ExecuteGoToMakeBookingPageAsync);
            OpenCancelBookingCommand = new CustomAsyncCommand(ExecuteOpenCancelBookingAsync);
            OpenAddServicesCommand= new CustomAsyncCommand(ExecuteGoToAddServicePageAsync);
            OpenCentreDetailsCommand = new CustomAsyncCommand(ExecuteOpenCentreDetailsCommandAsync);
            AddAttendeesCommand = new CustomAsyncCommand(ExecuteAddAttendeesCommandAsync);
            GetDirectionCommand = new CustomAsyncCommand(ExecuteGetDirectionAsync);
            _contacts = new List<ContactLanguage>();
        }

        public BookingModel BookingModel
        {
            get => _bookingModel;
            // PeopleText, IsNotActiveBooking and HasAvailableServices are computed from the
            // booking, so a change notice is raised for each whenever the model is replaced.
            set
            {
                SetProperty(ref _bookingModel, value);
                OnPropertyChanged(nameof(PeopleText));
                OnPropertyChanged(nameof(IsNotActiveBooking));
                OnPropertyChanged(nameof(HasAvailableServices));
            }
        }

        public string BookerName
        {
            get => _bookerName;
            set => SetProperty(ref _bookerName, value);
        }

        public string MeetingHost
        {
            get => _meetingHost;
            set => SetProperty(ref _meetingHost, value);
        }

        public string InvoiceContact
        {
            get => _invoiceContact;
            set => SetProperty(ref _invoiceContact, value);
        }

        public bool CanCancelBooking
        {
            get => _canCancelBooking;
            set => SetProperty(ref _canCancelBooking, value);
        }

        public bool CanBeModified
        {
            get => _canBeModified;
            set => SetProperty(ref _canBeModified, value);
        }

        public bool IsBookingCancelled
        {
            get => _isBookingCancelled;
            set => SetProperty(ref _isBookingCancelled, value);
        }

        public bool CanAddAttendees
        {
            get => _canAddAttendees;
            set => SetProperty(ref _canAddAttendees, value);
        }

        public bool CanAddServices
        {
            get => _canAddServices;
            set => SetProperty(ref _canAddServices, value);
        }

        public bool CanAmendAndCancel
        {
            get => _canAmendAndCancel;
            set => SetProperty(ref _canAmendAndCancel, value);
        }

        public bool CanRebook
        {
            get => _canRebook;
            set => SetProperty(ref _canRebook, value);
        }

        public bool CanManageAttendees
        {
            get => _canManageAttendees;
            set => SetProperty(ref _canManageAttendees, value);
        }

        public SaleStatus SaleStatus
        {
            get => _saleStatus;
            set => SetProperty(ref _saleStatus, value);
        }

        public bool IsSaleStatusShown
        {
            get => _isSaleStatusShown;
            set => SetProperty(ref _isSaleStatusShown, value);
        }

        public bool IsAttendeesShown
        {
            get => _isAttendeesShown;
            set => SetProperty(ref _isAttendeesShown, value);
        }

        public string AttendeesLabel
        {
            get => _attendeesLabel;
            set => SetProperty(ref _attendeesLabel, value);
        }

        public string SelectedServices
        {
            get => _selectedServices;
            set => SetProperty(ref _selectedServices, value);
        }

        public bool IsFeeVisible
        {
            get => _isFeeVisible;
            set => SetProperty(ref _isFeeVisible, value);
        }

        public string RebookBookingTooltip
        {
            get => _rebookBookingTooltip;
            set => SetProperty(ref _rebookBookingTooltip, value);
        }

        public string AmmendBookingTooltip
        {
            get => _ammendBookingTooltip;
            set => SetProperty(ref _ammendBookingTooltip, value);
        }

        public string CancelBookingTooltip
        {
            get => _cancelBookingTooltip;
            set => SetProperty(ref _cancelBookingTooltip, value);
        }

        public string AddServiceTooltip
        {
            get => _addServiceTooltip;
            set => SetProperty(ref _addServiceTooltip, value);
        }

        public AdditionalPriceModelList AdditionalPrices
        {
            get => _additionalPrices;
            set => SetProperty(ref _additionalPrices, value);
        }

        /// <summary>
        /// False when no booking is loaded; otherwise true if the booking lists at least one
        /// available service.
        /// </summary>
        public bool HasAvailableServices => BookingModel != null && BookingModel.Services.AvailableServices.Any();

        /// <summary>
        /// True with no booking, a cancelled sale status, or an end time already past. This check
        /// uses the end time, while IsActiveBooking uses the start. With a meeting from 10:00 to
        /// 12:00 UTC checked at 11:00, this property is false and IsActiveBooking is also false.
        /// </summary>
        public bool IsNotActiveBooking => BookingModel == null || SaleStatus == SaleStatus.Cancelled 
            || BookingModel.EndDateUtc < DateTime.UtcNow;

        /// <summary>
        /// The singular key is used only when there is exactly one occupant. With no booking the
        /// comparison is false, so the plural key is used.
        /// </summary>
        public string PeopleText => BookingModel?.NumberOfOccupants == 1 ? Translator[CoreConstants.BOOKING_SERVICE_FORM_PAGE_ATTENDEE] : Translator[CoreConstants.BOOKING_SERVICE_FORM_PAGE_ATTENDEES];

        /// <summary>
        /// Rebook takes the community-room path only if the booking is a community meeting room and
        /// the coordinator reports it can navigate. Because of short-circuiting, CanNavigate is not
        /// awaited for other bookings.
        /// </summary>
        private async Task ExecuteOpenReBookMeetingAsync()
        {
            bool isCommunityMeetingRoom = BookingModel.IsCommunityMeetingRoom && await _makeBookingCoordinator.CanNavigate();

            if (isCommunityMeetingRoom)
            {
                await NavigateToCmrBookingAsync(BookingModel.Centre);
            }
            else
            {
                // The room type is rebuilt from the product type id and room configuration id,
                // with a missing configuration id passed as 0. IsRebook tells the make-booking
                // flow this is a rebook, not an amend.
                NavigationParameters parameters = new NavigationParameters
                {
                    { NavigationParameter.BookingModel, HomeMapper.ToBookingItemModel(BookingModel) },
                    { NavigationParameter.Centre, BookingModel.Centre },
                    { NavigationParameter.RoomType, default(RoomType).ToRoomTypeFromId(BookingModel.ProductTypeId, BookingModel.RoomConfigurationId.GetValueOrDefault()) },
                    { NavigationParameter.IsRebook, true }
                };

                // The loader wraps only the make-booking navigation; the community-room path
                // relies on the loader action handed to the coordinator instead.
                ShowLoader(false);
                await _makeBookingCoordinator.NavigateToMakeBooking(parameters);
                HideLoader();
            }
        }

        /// <summary>
        /// Only fetches the event data for the current _bookingId; ExecuteAddToCalendarCommandAsync
        /// adjusts its times and writes it to the device calendar.
        /// </summary>
        private Task<ResponseData<CalendarEvent>> AddMeetingToCalendar() => _bookingService.GetCalendarEvent(_bookingId);

        /// <summary>
        /// Opens the invite page with the current contacts so the existing attendees can be edited,
        /// together with the centre, booking id and start date.
        /// </summary>
        private async Task ExecuteOpenManageAttendeesPageAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { NavigationParameter.Centre, _bookingModel.Centre },
                { NavigationParameter.BookingId, _bookingId },
                { NavigationParameter.StartDate, BookingModel.StartDate },
                { NavigationParameter.Contacts, _contacts }
            };

            await NavigationService.NavigateAsync<InviteAttendeesViewModel>(parameters);
        }

        /// <summary>
        /// Opens the same invite page but passes no contacts, so it starts without the existing
        /// attendee list.
        /// </summary>
        private async Task ExecuteAddAttendeesCommandAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { NavigationParameter.Centre, _bookingModel.Centre },
                { NavigationParameter.BookingId, _bookingId },
                { NavigationParameter.StartDate, BookingModel.StartDate }
            };

            await NavigationService.NavigateAsync<InviteAttendeesViewModel>(parameters);
        }

        /// <summary>
        /// Passes the whole booking to the cancel page. A back navigation that carries a Cancelled
        /// sale status and a Price is handled in OnNavigatedToAsync.
        /// </summary>
        private async Task ExecuteOpenCancelBookingAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { NavigationConstants.BookingParam, BookingModel }
            };

            await NavigationService.NavigateAsync<CancelBookingPageViewModel>(parameters);
        }

        private async Task ExecuteOpenCentreDetailsCommandAsync()
        {
            // The coordinator finds the centre from the booking's centre number alone.
            await _centreCoordinator.NavigateToCentreDetails(BookingModel.CentreNumber);
        }
        
        private async Task ExecuteOpenContactCentreAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { NavigationParameter.Centre, BookingModel.Centre }
            };

            // The contact page receives the booking's Centre object, not a centre number.
            await NavigationService.NavigateAsync<ContactCentrePageViewModel>(parameters);
        }
        
        private async Task ExecuteGetDirectionAsync()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { NavigationParameter.Centre, BookingModel.Centre }
            };

            // The map page receives the same Centre object as the contact page.
            await NavigationService.NavigateAsync<CentreDetailsMapPageViewModel>(parameters);
        }

        /// <summary>
        /// Sets the action tooltips and availability flags from CanBeModified, IsBookingCancelled,
        /// CanCancelBooking, the start time and the composite flag. Only the first matching branch
        /// runs, so the order of the checks decides which reason the user sees. It expects those
        /// flags to be set for the current booking first.
        /// </summary>
        private void SetActionsExpression()
        {
            if (!CanBeModified)
            {
                // Here the translated text itself is reused as the tooltip for every action, and
                // the rebook tooltip is set only in this branch. This branch leaves
                // CanAddAttendees and CanManageAttendees unchanged.
                string key = Translator[CoreConstants.BOOKING_DETAILS_PAGE_CANT_MODIFY_BOOKING];
                RebookBookingTooltip = key;

                if (IsBookingCancelled)
                {
                    // A cancelled booking that also cannot be modified gets the per-action
                    // cancelled wording instead of the shared text.
                    AmmendBookingTooltip = Translator[AMEND_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING];
                    CancelBookingTooltip = Translator[CANCEL_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING];
                    AddServiceTooltip = Translator[SERVICES_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING];
                }
                else
                {
                    AmmendBookingTooltip = key;
                    CancelBookingTooltip = key;
                    AddServiceTooltip = key;
                }

                CanAddServices = false;
                CanAmendAndCancel = false;
                CanCancelBooking = false;
                CanRebook = false;
            }
            else if (IsBookingCancelled || !IsActiveBooking())
            {
                // A cancelled booking reports the cancelled reason even if it has also started;
                // otherwise the reason is that the booking is no longer active.
                string key = IsBookingCancelled 
                    ? CoreConstants.BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING :
                    CoreConstants.BOOKING_DETAILS_PAGE_NOT_ACTIVE;
                
                AmmendBookingTooltip = Translator[AMEND_TOOLTIP + key];
                CancelBookingTooltip = Translator[CANCEL_TOOLTIP + key];
                AddServiceTooltip = Translator[SERVICES_TOOLTIP + key];
                CanAddServices = false;
                CanAddAttendees = false;
                CanManageAttendees = false;
                // A cancelled booking is always false here. A started, uncancelled booking whose
                // CanBeCancelled was true stays true, so amend and cancel remain possible while
                // services and attendees are blocked.
                CanAmendAndCancel = !IsBookingCancelled && CanCancelBooking;
            }
            else if (!CanCancelBooking)
            {
                // Only amend and cancel are blocked here; the add-service tooltip and
                // CanAddServices keep their values.
                AmmendBookingTooltip = Translator[AMEND_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING_WITHIN_72];
                CancelBookingTooltip = Translator[CANCEL_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING_WITHIN_72];
                CanAmendAndCancel = false;
            }
            else if (BookingModel.IsComposite)
            {
                // Reached only for a modifiable, uncancelled, not-yet-started, cancellable
                // composite booking. It blocks amending, services and attendees alike.
                AmmendBookingTooltip = Translator[AMEND_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_COMPOSITE_AVAILABLE_SOON];
                CancelBookingTooltip = Translator[CANCEL_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_COMPOSITE_AVAILABLE_SOON];
                AddServiceTooltip = Translator[SERVICES_TOOLTIP + CoreConstants.BOOKING_DETAILS_PAGE_COMPOSITE_AVAILABLE_SOON];
                
                CanAmendAndCancel = false;
                CanAddServices = false;
                CanAddAttendees= false;
                CanManageAttendees = false;
            }
            
            // Runs after every branch and replaces the value GetAttendees set from the contact
            // count: the section shows if attendees can still be added or a label already exists.
            IsAttendeesShown = CanAddAttendees || !AttendeesLabel.IsNullOrEmpty();
        }

        /// <summary>
        /// Replaces the booking's price with the one returned from cancellation and formats its
        /// three amounts in that price's currency. BookingModel must already be loaded.
        /// </summary>
        private void AssignViewModelProperties(BookingPrice price)
        {
            BookingModel.Price = price;
            BookingModel.Price.TotalPriceFormatted = price.TotalPrice.ToPriceFormat(price.Currency, Translator);
            BookingModel.Price.UnitPriceFormatted = price.UnitPrice.ToPriceFormat(price.Currency, Translator);
            BookingModel.Price.AmountExTaxFormatted = price.AmountExTax.ToPriceFormat(price.Currency, Translator);
        }

        /// <summary>
        /// Fetches the terms policy on each use and opens it in the browser only when a non-blank
        /// href comes back. A null policy or empty link does nothing.
        /// </summary>
        private async Task ExecuteOpenTermsAndConditionsAsync()
        {
            Policy policy = await _policiesRemoteService.GetBookingTermsLink();

            if (!string.IsNullOrWhiteSpace(policy?.href))
            {
                await _browser.OpenAsync(policy.href);
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Hands this page's loader action to the coordinator, so its navigation flows can show
            // this page's loader.
            _makeBookingCoordinator.ShowLoader = ShowLoaderAction;

            ShowLoader(false);

            // A service list coming back from another page replaces the service state.
            // AssignServices reads BookingModel, so a booking must already be loaded when this
            // parameter arrives.
            if (navigationParameters.TryGetValue(NavigationParameter.Services, out List<ServiceModel> serviceModels))
            {
                AssignServices(serviceModels);
            }

            if (navigationParameters.TryGetValue(NavigationParameter.Contacts, out List<ContactLanguage> attendeesData))
            {
                // The incoming list is copied, or stays null if the parameter holds null;
                // GetAttendees skips a null list.
                _contacts = attendeesData?.ToList();
                GetAttendees();
            }

            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                // Only a back navigation carrying a Cancelled status together with a Price is
                // treated as a completed cancellation; any other status leaves the booking
                // unchanged.
                if (navigationParameters.TryGetValue(NavigationParameter.SaleStatus, out SaleStatus sale)
                    && sale == SaleStatus.Cancelled
                    && navigationParameters.TryGetValue(NavigationParameter.Price, out Price price))
                {
                    // The booking keeps sale status as an int, so the enum is cast before storing.
                    BookingModel.SaleStatus = (int)sale;
                    AssignViewModelProperties(BookingMapper.ToBookingPrice(price));
                    // Clearing the booked services and SelectedServices first matters, because
                    // AssignUnselectedServices leaves SelectedServices untouched when nothing is
                    // booked.
                    BookingModel.Services.BookedServices = new List<ServiceReservation>();
                    SelectedServices = null;
                    // Reruns the full derivation on the same booking, so prices, services, status
                    // flags and tooltips reflect the cancellation.
                    AssignViewModelProperties(BookingModel);
                }

                if (navigationParameters.TryGetValue(NavigationParameter.ClientNotes, out string notes))
                {
                    BookingModel.ClientNotes = notes;
                }
            }

            // TryGetValue already needs the key, so in effect the load runs whenever a BookingId
            // parameter is present, in either navigation mode.
            if ((navigationParameters.NavigationMode != NavigationMode.Back || navigationParameters.ContainsKey(NavigationParameter.BookingId)) &&
                navigationParameters.TryGetValue(NavigationParameter.BookingId, out string bookingId))
            {
                _bookingId = bookingId;
                // The two requests write separate state: details set BookingModel and the
                // services, while invites set _contacts. That separation lets them run together.
                await Task.WhenAll(GetBookingDetails(_bookingId, cancellationToken),GetBookingInvites(cancellationToken));
            }

            // The loader shown at the start is hidden only after both requests finish, whether
            // they succeed or not.
            HideLoader();
        }
        
        /// <summary>
        /// On success, the whole view model is derived from the returned booking. Any exception is
        /// logged to telemetry and swallowed, so the page keeps whatever state it had.
        /// </summary>
        private async Task GetBookingDetails(string id, CancellationToken cancellationToken = default)
        {
            try
            {
                ResponseData<BookingModel> response = await ProcessRequest<BookingModel>(() => _bookingService.GetBookingDetails(id, cancellationToken));

                if (response.IsSuccessful)
                {
                    AssignViewModelProperties(response.Data);
                }
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception);
            }
        }

        /// <summary>
        /// Joins the display names with new lines; for two contacts the label is the first name, a
        /// line break, then the second name. IsAttendeesShown is true only when the list has at
        /// least one entry.
        /// </summary>
        private void GetAttendees()
        {
            if (_contacts != null)
            {
                IsAttendeesShown = _contacts.Count > 0;
                AttendeesLabel = string.Join(Environment.NewLine, _contacts.Select(GetAttendeeName));
            }
        }

        /// <summary>
        /// Uses the full personal name in the current culture, and falls back to the email address
        /// when that name is blank or whitespace.
        /// </summary>
        private string GetAttendeeName(ContactLanguage contactLanguage)
        {
            string name = contactLanguage.Contact.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.FullName, Translator.CurrentCultureInfo);
            return !string.IsNullOrWhiteSpace(name) ? name : contactLanguage.Contact.EmailAddress;
        }

        /// <summary>
        /// Does nothing without a booking id. On success, contacts already supplied by navigation
        /// take precedence, and the invite's attendees are used only when there are none.
        /// </summary>
        private async Task GetBookingInvites(CancellationToken cancellationToken = default)
        {
            if (!string.IsNullOrEmpty(_bookingId))
            {
                ResponseData<MeetingInvite> response = await ProcessRequest<MeetingInvite>(() => _bookingService.GetBookingInvites(_bookingId, cancellationToken), null, false);

                if (response.IsSuccessful)
                {
                    MeetingInvite meetingInvite = response.Data;

                    _contacts = _contacts.IsNullOrEmpty()
                        ? meetingInvite.Attendees.Select(ContactsMapper.ToContactLanguage).ToList()
                        : _contacts.ToList();

                    GetAttendees();
                }
                else if (response.Status != ResponseStatus.NotSuccessfulRequest)
                {
                    HandleRequestError(response, null);
                }
            }
        }

        /// <summary>
        /// Asks whether the centre allows community-room bookings. It navigates only on a
        /// successful response with data; otherwise the command ends without navigating or showing
        /// anything here.
        /// </summary>
        private async Task NavigateToCmrBookingAsync(Centre center)
        {
            ResponseData<CmrEligibility> eligibility = await ProcessRequest(() 
                => _cmrService.GetCmrEligibility(center.CentreNumber));

            if (eligibility.IsSuccessful && eligibility.Data != null)
            {
                await _makeBookingCoordinator.NavigateToCmrBooking(eligibility.Data, center);
            }
        }

        /// <summary>
        /// Clears existing warning and error toasts, then asks for calendar permission with a
        /// translated explanation. If permission is refused, nothing more happens and the loader is
        /// never shown.
        /// </summary>
        private async Task ExecuteAddToCalendarCommandAsync()
        {
            await ToastService.HideAllWarningErrorMessages();

            var hasPermission = await _permissionsService.Request(SystemPermission.Calendar, Translator[CoreConstants.BOOKING_DETAIL_PAGE_PERMISSIONS_CALENDAR]);

            if (hasPermission)
            {
                ShowLoader(true);
                var calendarEvent = await ProcessRequest<CalendarEvent>(AddMeetingToCalendar);
                if (calendarEvent.IsSuccessful && calendarEvent.Data != null)
                {
                    // The fetched event's times are replaced with the booking's own start and end
                    // before it is written to the calendar.
                    calendarEvent.Data.Start = BookingModel.StartDate;
                    calendarEvent.Data.End = BookingModel.EndDate;
                    var result = await _calendarService.AddEvent(calendarEvent.Data);
                    // Success shows a toast saying the event was added; a false result from the
                    // calendar service shows nothing.
                    if (result)
                    {
                        ToastService.Success(null, Translator[CoreConstants.BOOKING_DETAILS_PAGE_ADDED_TO_CALENDAR]);
                    }
                }

                // Reached whether or not the event was fetched or added, so the loader is cleared
                // either way.
                HideLoader();
            }
        }

        /// <summary>
        /// The add-service page gets the full list with current selections, the booking and its
        /// notes. The updated list comes back through the Services parameter in OnNavigatedToAsync.
        /// </summary>
        private async Task ExecuteGoToAddServicePageAsync()
        {
            var parameters = new NavigationParameters
            {
                { NavigationParameter.Services, _oldServices },
                { NavigationConstants.Booking, BookingModel },
                { NavigationConstants.Notes, BookingModel.ClientNotes }
            };

            await NavigationService.NavigateAsync<AddServicePageViewModel>(parameters);
        }

        /// <summary>
        /// Community meeting rooms amend through the coordinator with the raw booking. Other
        /// bookings first merge the current quantities into the full service list.
        /// </summary>
        private async Task ExecuteGoToMakeBookingPageAsync()
        {
            if (BookingModel == null)
            {
                return;
            }

            if (BookingModel.IsCommunityMeetingRoom)
            {
                await _makeBookingCoordinator.NavigateToCmrAmendBooking(BookingModel);
            }
            else
            {
                if (_newServices.Any())
                {
                    // Quantities are copied by Id from the selected services into the full list.
                    // If the full list has Id 5 at quantity 1 and the selection has Id 5 at
                    // quantity 3, the full list ends at 3. Entries with no match keep their
                    // values.
                    foreach (ServiceModel serviceModel in _oldServices)
                    {
                        ServiceModel newServiceModel = _newServices?.Find(x => x.Id == serviceModel.Id);

                        if (newServiceModel != null)
                        {
                            serviceModel.Quantity = newServiceModel.Quantity;
                            serviceModel.TotalQuantity = newServiceModel.TotalQuantity;
                        }
                    }
                }

                // Set after the merge and before the booking is mapped into the navigation
                // parameters.
                BookingModel.BookedServices = _oldServices;

                NavigationParameters parameters = new NavigationParameters
                {
                    { NavigationParameter.Centre, BookingModel.Centre },
                    { NavigationParameter.CentreNumber, BookingModel.Centre.CentreNumber },
                    { NavigationParameter.BookingModel, HomeMapper.ToBookingItemModel(BookingModel)},
                    { NavigationParameter.RoomType, default(RoomType).ToRoomTypeFromId(BookingModel.ProductTypeId, BookingModel.RoomConfigurationId.GetValueOrDefault()) },
                    { NavigationParameter.Attendees, _contacts }
                };

                await _makeBookingCoordinator.NavigateToMakeBooking(parameters);
            }
        }

        /// <summary>
        /// A null booking changes nothing. Otherwise this fills the title fields, stores the
        /// booking and derives every dependent property.
        /// </summary>
        private void AssignViewModelProperties(BookingModel booking)
        {
            if (booking == null)
            {
                return;
            }

            booking.PlaceAndTypeTitle = GetTitle(booking);
            booking.PlaceDescription = GetPlaceDescription(booking);
            booking.TypeDescription = GetTypeDescription(booking);

            BookingModel = booking;
            // Missing nullable permissions count as false, which blocks the matching actions.
            CanCancelBooking = booking.CanBeCancelled.GetValueOrDefault();
            CanBeModified = booking.CanBeModified.GetValueOrDefault();
            IsBookingCancelled = booking.SaleStatus == (int)SaleStatus.Cancelled;

            // The order matters. Services come first because they set _newServices, which the
            // price calculation reads. The sale-status step must precede SetActionsExpression
            // because a Cancelled status clears CanCancelBooking, which the action branches read.
            AssignUnselectedServices();
            GetAdditionalPrices();
            AssignViewModelProperties((SaleStatus)BookingModel.SaleStatus);
            SetActionsExpression();

            // A missing contact leaves the matching name null instead of failing.
            BookerName = BookingModel.Contact?.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.FullName, Translator.CurrentCultureInfo);
            MeetingHost = BookingModel.HostContact?.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.FullName, Translator.CurrentCultureInfo);
            InvoiceContact = BookingModel.BillingContact?.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.FullName, Translator.CurrentCultureInfo);
        }

        /// <summary>
        /// Applies what the sale status shows. Cancelled reveals the fee and status and forbids
        /// cancelling; CheckedOut reveals only the status; any other value hides it. IsFeeVisible
        /// is never set back to false here.
        /// </summary>
        private void AssignViewModelProperties(SaleStatus sale)
        {
            SaleStatus = sale;
            switch (sale)
            {
                case SaleStatus.Cancelled:
                    IsFeeVisible = true;
                    IsSaleStatusShown = true;
                    CanCancelBooking = false;
                    break;
                case SaleStatus.CheckedOut:
                    IsSaleStatusShown = true;
                    break;
                default:
                    IsSaleStatusShown = false;
                    break;
            }
            
            // Raised explicitly because a status change alone does not replace BookingModel, whose
            // setter raises the other notice.
            OnPropertyChanged(nameof(IsNotActiveBooking));
        }

        /// <summary>
        /// A booking counts as active only until its start time; exactly at the start it still
        /// counts as active.
        /// </summary>
        private bool IsActiveBooking()
        {
            return BookingModel.StartDateUtc >= DateTime.UtcNow;
        }
        
        /// <summary>
        /// Computes the extra price lines from the booking price, its sale status and the selected
        /// services. It exposes them only if the list is non-empty; otherwise AdditionalPrices
        /// stays null.
        /// </summary>
        private void GetAdditionalPrices()
        {
            AdditionalPriceModelList additionalPriceModelList = BookingPriceCalculator
                .GetAdditionalPrices(BookingModel.Price, (SaleStatus)BookingModel.SaleStatus, _newServices, Translator);

            AdditionalPrices = null;
            // A total of exactly zero shows as an empty string, unlike the cancellation path,
            // which always formats the total.
            BookingModel.Price.TotalPriceFormatted = BookingModel.Price.TotalPrice == decimal.Zero 
                ? string.Empty : BookingModel.Price.TotalPrice.ToPriceFormat(BookingModel.Price.Currency, Translator);
            BookingModel.Price.UnitPriceFormatted = BookingModel.Price.UnitPrice.ToPriceFormat(BookingModel.Price.Currency, Translator);
            BookingModel.Price.AmountExTaxFormatted = BookingModel.Price.AmountExTax.ToPriceFormat(BookingModel.Price.Currency, Translator);
            
            if (additionalPriceModelList != null && additionalPriceModelList.Any( ))
            {
                AdditionalPrices = additionalPriceModelList;
            }

            // The price fields change inside the existing model without replacing it, so the
            // notice is raised by hand to refresh the bindings.
            OnPropertyChanged(nameof(BookingModel));
        }
        
        /// <summary>
        /// The returned list becomes the full service list and its IsSelected entries become the
        /// booked set. SelectedServices is null when none are selected. Prices and sale-status
        /// flags are then recomputed, but the action tooltips are not.
        /// </summary>
        private void AssignServices(List<ServiceModel> serviceModels)
        {
            _oldServices = serviceModels;
            _newServices = serviceModels?.Where(x => x.IsSelected == true).ToList();
            SelectedServices = _newServices.Any() ? string.Join(Environment.NewLine, _newServices.Select(x => x.Name)) : null;
            GetAdditionalPrices();
            AssignViewModelProperties((SaleStatus)BookingModel.SaleStatus);
        }
        
        /// <summary>
        /// Builds the full list from the available services and the selected list from the booked
        /// ones, scaled by occupant count. Booked services missing from the available list are
        /// added as selected but unavailable, so they still appear. With no booked services,
        /// SelectedServices is left as it was.
        /// </summary>
        private void AssignUnselectedServices()
        {
            _oldServices = BookingModel.Services.AvailableServices.Select(ServiceMapper.ToServiceModel).ToList();
            _newServices = BookingModel.Services.BookedServices.Select(x => ServiceMapper.ToServiceModel(x, _bookingModel.NumberOfOccupants)).ToList();
            if (BookingModel.Services.BookedServices.Count > 0)
            {
                AssignServicesValues();

                foreach (ServiceReservation service in BookingModel.Services.BookedServices)
                {
                    if (!_oldServices.Select(x => x.Id).Contains(service.ServiceId))
                    {
                        var newServiceModel = ServiceMapper.ToServiceModel(service, _bookingModel.NumberOfOccupants);
                        newServiceModel.IsSelected = true;
                        newServiceModel.IsAvailable = false;
                        _oldServices.Add(newServiceModel);
                    }
                }

                SelectedServices = string.Join(Environment.NewLine, _oldServices.Where(x => x.IsSelected == true).Select(x => x.Name));
            }
        }

        /// <summary>
        /// For each service in the full list that is booked, this marks it selected and copies its
        /// price total and quantities from the booking. It then copies the schedule and servings
        /// from the selected-list entry with the same Id.
        /// </summary>
        private void AssignServicesValues()
        {
            foreach (ServiceModel serviceModel in _oldServices)
            {
                ServiceReservation currentServiceReservation = BookingModel.Services.BookedServices.Find(x => x.ServiceId == serviceModel.Id);
                
                if (currentServiceReservation != null)
                {
                    serviceModel.IsSelected = true;
                    // The booked service's model holds the total over all its delivery times.
                    serviceModel.TotalPrice = _newServices.Find(x => x.Id == serviceModel.Id).Price.TotalPrice;

                    // For delivery type 2, or type 0 with unit 1009, quantity is the number of
                    // delivery times and the total multiplies it by occupants: 3 times and 8
                    // occupants give 3 and 24. Otherwise both take the reservation's quantity. No
                    // delivery times gives 0.
                    if (serviceModel.ServiceDeliveryType.Id == 2 || (serviceModel.ServiceDeliveryType.Id == 0 && serviceModel.Price.Unit.Id == 1009))
                    {
                        serviceModel.Quantity = currentServiceReservation.DeliveryTimes?.Count ?? 0;
                        serviceModel.TotalQuantity = serviceModel.Quantity * BookingModel.NumberOfOccupants;
                    }
                    else
                    {
                        serviceModel.TotalQuantity = currentServiceReservation.Quantity;
                        serviceModel.Quantity = currentServiceReservation.Quantity;
                    }
                }

                ServiceModel serviceModelFromCart = _newServices.Find(x => x.Id == serviceModel.Id);
                
                if (serviceModelFromCart != null)
                {
                    serviceModel.StartDateTime = serviceModelFromCart.StartDateTime;
                    serviceModel.EndDateTime = serviceModelFromCart.EndDateTime;
                    serviceModel.Servings = serviceModelFromCart.Servings;
                }
            }
        }

        /// <summary>
        /// For anything other than a meeting room the title is just the translated product type.
        /// For a meeting room it is the room type name alone when there is no inventory
        /// description; with the description "Room A" it is "Room A", a line break, then the room
        /// type name.
        /// </summary>
        private string GetTitle(BookingModel bookingModel)
        {
            string placeDescription = GetPlaceDescription(bookingModel);
            return !bookingModel.ProductTypeId.Equals(((int)ProductType.MeetingRoom))
                ? placeDescription 
                : string.IsNullOrEmpty(placeDescription)
                    ? GetTypeDescription(bookingModel)
                    : $"{placeDescription}{Environment.NewLine}{GetTypeDescription(bookingModel)}";
        }
        
        /// <summary>
        /// Meeting rooms use their inventory description, or null when it is blank. Other product
        /// types use the translation of the product type's description.
        /// </summary>
        private string GetPlaceDescription(BookingModel bookingModel)
        {
            return bookingModel.ProductTypeId.Equals(((int)ProductType.MeetingRoom))
                ? string.IsNullOrWhiteSpace(bookingModel.InventoryDescription)
                    ? null
                    : bookingModel.InventoryDescription
                : Translator[((ProductType)bookingModel.ProductTypeId).GetDescription()];
        }
        
        /// <summary>
        /// Null for any product other than a meeting room. Meeting rooms get a room type name built
        /// by the helper from the product, room type and configuration ids and the capacity.
        /// </summary>
        private string GetTypeDescription(BookingModel bookingModel)
        {
            return !bookingModel.ProductTypeId.Equals(((int)ProductType.MeetingRoom))
                ? null
                : ReservationPlaceAndTypeHelper.GetRoomTypeName(bookingModel.ProductTypeId,bookingModel.MeetingRoomTypeId, bookingModel.RoomConfigurationId, bookingModel.Capacity, Translator);
        }
    }
}
