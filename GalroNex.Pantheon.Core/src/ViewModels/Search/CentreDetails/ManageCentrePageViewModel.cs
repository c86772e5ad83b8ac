/*
 * Backs a page about one centre: its main image, shortcut tiles for booking and contacting, the
 * member's upcoming and recent bookings there, the centre's team members, community meeting room
 * (CMR) eligibility and favourite status. InitializeAwareAsync reads the centre or centre number
 * from the navigation parameters, sets permission flags and builds the shortcut list.
 * OnNavigatedToAsync runs the remote loads through ProcessRequests unless the page is arriving by
 * back navigation or Initialized is already set; in that case it only applies a returned booking
 * id or a removed team member. Each loader writes its own bindable properties, some of them on the
 * main thread. Most commands build navigation parameters from Centre or _centreNumber and hand
 * them to NavigationService or the booking coordinator. OnNavigatedFromAsync passes a changed
 * favourite status back when leaving by back navigation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
using GalroNex.Pantheon.Core.ViewModels.ReportIssue;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Search;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails
{
    /// <summary>
    /// Centre can be null until navigation parameters or GetCentre supply it. Commands that read
    /// Centre.CentreNumber assume one of these has already set it.
    /// </summary>
    public sealed class ManageCentrePageViewModel : BaseViewModel
    {
        private const int WebShortStayWeeks = 3;
        private const int WebRegularWeeks = 4;
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IBookingRemoteService _bookingRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IReservationRemoteService _reservationRemoteService;
        /// <summary>
        /// This coordinator runs every booking shortcut on this page (meeting room, office,
        /// training room, co-working, virtual office, event space and CMR) as well as rebooking
        /// from the recent list.
        /// </summary>
        private readonly IMakeBookingCoordinator _navigateToFindABookingCoordinator;
        private readonly IFavouriteCentresRemoteService _favouriteCentresRemoteService;
        private readonly ICountriesRemoteService _countriesRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        
        /// <summary>
        /// Centre number that the loaders and several commands read. It is taken from a passed
        /// Centre first and then replaced by an explicit centre number parameter when both are
        /// given.
        /// </summary>
        private int _centreNumber;
        private string _primaryImage;
        private Centre _centre;
        private ObservableCollection<CtaItemModel> _ctaItems;
        private ObservableCollection<TeamMemberModel> _teamMembers;
        private IEnumerable<BookingItemModel> _upcomingBookings;
        private IEnumerable<BookingItemModel> _recentBookings;
        private bool _showViewAllUpcomingBookings;
        private bool _showRecentManage;
        private bool _showViewAllMembersButton;
        private bool _isHomeCentre;
        private bool _isCentreClosed;
        private bool _canAccessManageThisCentre;
        private bool _canManageTeamAndKeyContacts;
        private CmrEligibility _cmrEligibility;
        /// <summary>
        /// Comes from the loaded centre's address, not from the member, and is sent to Products and
        /// Services. It stays null until OnNavigatedToAsync has resolved a centre.
        /// </summary>
        private string _memberCountryIsoCode;
        private bool _isFavourite;
        /// <summary>
        /// Set after any successful favourite toggle and never cleared. OnNavigatedFromAsync
        /// therefore reports the final IsFavourite even if the member toggled back to the starting
        /// value.
        /// </summary>
        private bool _isFavouriteChanged;
        /// <summary>
        /// Display width read once when the view model is created, converted to int and sent with
        /// every centre image request.
        /// </summary>
        private readonly int _deviceWidth;
        
        /// <summary>
        /// Resolves the remote services from the dependency wrapper, records the display width,
        /// sets the default title and binds each command to its private handler. No data is loaded
        /// here.
        /// </summary>
        public ManageCentrePageViewModel(
            IBaseService baseService,
            IDependencyWrapper<ManageCentrePageViewModel> dependencyWrapper,
            IDisplayService displayService)
            : base(baseService)
        {
            _centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            _bookingRemoteService = dependencyWrapper.Get<IBookingRemoteService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _reservationRemoteService = dependencyWrapper.Get<IReservationRemoteService>();
            _navigateToFindABookingCoordinator = dependencyWrapper.Get<IMakeBookingCoordinator>();
            _favouriteCentresRemoteService = dependencyWrapper.Get<IFavouriteCentresRemoteService>();
            _countriesRemoteService = dependencyWrapper.Get<ICountriesRemoteService>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();

            _deviceWidth = Convert.ToInt32(displayService.GetDisplayInfo().Width);
            
            // This default title is replaced by the upper-cased centre name only when GetCentre
            // fetches the centre. A centre passed in by parameter leaves this title unchanged.
            Title = Translator.Translate("Manage the Centre");
            HasBottomNavigationBar = true;
            
            // Each command wraps a private ...CommandExecute method below. The meeting room
            // command takes an optional start date, and the booking and team member commands take
            // the tapped item.
            OpenCentreDetailsCommand = new CustomAsyncCommand(OpenCentreDetailsCommandExecute);
            CtaBookMeetingRoomCommand = new CustomAsyncCommand<DateTime?>(CtaBookMeetingRoomCommandExecute);
            CtaBookCmrCommand = new CustomAsyncCommand(CtaBookCmrCommandExecute);
            CtaBookOfficeCommand = new CustomAsyncCommand(CtaBookOfficeCommandExecute);
            CtaBookTrainingRoomCommand = new CustomAsyncCommand(CtaBookTrainingRoomCommandExecute);
            CtaVirtualOfficeCommand = new CustomAsyncCommand(CtaVirtualOfficeCommandExecute);
            CtaFindAnEventSpaceCommand = new CustomAsyncCommand(CtaFindAnEventSpaceCommandExecute);
            CtaBookCoWorkingDeskCommand = new CustomAsyncCommand(CtaBookCoWorkingDeskCommandExecute);
            CtaSubmitEnquiryCommand = new CustomAsyncCommand(CtaSubmitEnquiryCommandExecute);
            CtaContactCentreCommand = new CustomAsyncCommand(CtaContactCentreCommandExecute);
            CtaReportIssueCommand = new CustomAsyncCommand(CtaReportIssueCommandExecute);
            ManageRecentBookingCommand = new CustomAsyncCommand(ManageRecentBookingsCommandExecute);
            ViewAllUpcomingBookingsCommand = new CustomAsyncCommand(ViewAllUpcomingBookingsCommandExecute);
            SelectUpcomingBookingCommand = new CustomAsyncCommand<BookingItemModel>(SelectUpcomingBookingCommandExecute);
            SelectRecentBookingCommand = new CustomAsyncCommand<BookingItemModel>(SelectRecentBookingCommandExecute);
            RebookBookingCommand = new CustomAsyncCommand<BookingItemModel>(RebookBookingCommandExecute);
            OpenProductsAndServicesCommand = new CustomAsyncCommand(OpenProductsAndServicesCommandExecute);
            OpenBookingsCommand = new CustomAsyncCommand(OpenBookingsCommandExecute);
            OpenInvoicesAndTransactionsCommand = new CustomAsyncCommand(OpenInvoicesAndTransactionsCommandExecute);
            OpenInvoicePreferencesCommand = new CustomAsyncCommand(OpenInvoicePreferencesCommandExecute);
            OpenDefaultPaymentMethodsCommand = new CustomAsyncCommand(OpenDefaultPaymentMethodsCommandExecute);
            ManageNetworkDevicesCommand = new CustomAsyncCommand(ManageNetworkDevicesCommandExecute);
            OpenTeamMemberDetailCommand = new CustomAsyncCommand<TeamMemberModel>(OpenTeamMemberDetailCommandExecute);
            ManageTeamCommand = new CustomAsyncCommand(ManageTeamCommandExecute);
            ManageKeyContactsCommand = new CustomAsyncCommand(ManageKeyContactsCommandExecute);
            ChangeFavoriteStatusCommand = new CustomAsyncCommand(ChangeFavoriteStatusCommandExecute);
        }
        
        public IAsyncCommand OpenCentreDetailsCommand { get; }
        
        /// <summary>
        /// The DateTime? argument goes into the meeting start date parameter unchanged, including
        /// null.
        /// </summary>
        public IAsyncCommand<DateTime?> CtaBookMeetingRoomCommand { get; }
        
        public IAsyncCommand CtaBookCmrCommand { get; }
        
        public IAsyncCommand CtaBookOfficeCommand { get; }
        
        public IAsyncCommand CtaBookTrainingRoomCommand { get; }
        
        public IAsyncCommand CtaVirtualOfficeCommand { get; }
        
        public IAsyncCommand CtaFindAnEventSpaceCommand { get; }
        
        public IAsyncCommand CtaBookCoWorkingDeskCommand { get; }
        
        public IAsyncCommand CtaSubmitEnquiryCommand { get; }
        
        public IAsyncCommand CtaContactCentreCommand { get; }
        
        public IAsyncCommand CtaReportIssueCommand { get; }
        
        public IAsyncCommand ViewAllUpcomingBookingsCommand { get; set; }
        
        public IAsyncCommand ManageRecentBookingCommand { get; set; }
        
        public IAsyncCommand<BookingItemModel> SelectUpcomingBookingCommand { get; }
        
        public IAsyncCommand<BookingItemModel> SelectRecentBookingCommand { get; }
        
        public IAsyncCommand<BookingItemModel> RebookBookingCommand { get; }
        
        public IAsyncCommand OpenProductsAndServicesCommand { get; }
        
        public IAsyncCommand OpenBookingsCommand { get; }
        
        public IAsyncCommand OpenInvoicesAndTransactionsCommand { get; }
        
        public IAsyncCommand OpenInvoicePreferencesCommand { get; }
        
        public IAsyncCommand OpenDefaultPaymentMethodsCommand { get; }
        
        public IAsyncCommand ManageNetworkDevicesCommand { get; }
        
        public IAsyncCommand<TeamMemberModel> OpenTeamMemberDetailCommand { get; }
        
        public IAsyncCommand ManageTeamCommand { get; }
        
        public IAsyncCommand ManageKeyContactsCommand { get; }

        public IAsyncCommand ChangeFavoriteStatusCommand { get; set; }

        /// <summary>
        /// True only when the list is null or empty and no load is running, so the empty state
        /// stays hidden while busy. Both the UpcomingBookings setter and OnIsBusyChanged raise its
        /// change.
        /// </summary>
        public bool HasNoUpcomingBooking => !(UpcomingBookings?.Any() ?? false) && !IsBusy;
        
        /// <summary>
        /// Same rule as HasNoUpcomingBooking, applied to RecentBookings. It is re-raised by the
        /// RecentBookings setter and by OnIsBusyChanged.
        /// </summary>
        public bool HasNoRecentBooking => !(RecentBookings?.Any() ?? false) && !IsBusy;

        /// <summary>
        /// Private setter: the value comes only from InitializeAwareAsync or GetCentre. If neither
        /// supplies it, OnNavigatedToAsync stops after the loads.
        /// </summary>
        public Centre Centre
        {
            get => _centre;
            private set => SetProperty(ref _centre, value);
        }

        /// <summary>
        /// Collection containing available call to actions
        /// </summary>
        public ObservableCollection<CtaItemModel> CtaItems
        {
            get => _ctaItems;
            set => SetProperty(ref _ctaItems, value);
        }

        /// <summary>
        /// Collection containing Dedicated Team Members
        /// </summary>
        public ObservableCollection<TeamMemberModel> TeamMembers
        {
            get => _teamMembers;
            set => SetProperty(ref _teamMembers, value);
        }

        /// <summary>
        /// This is not simply the negation of HasNoUpcomingBooking, because it ignores IsBusy.
        /// During a load with no items, both flags are false.
        /// </summary>
        public bool HasUpcomingBookings => UpcomingBookings?.Any() ?? false;
        
        public bool HasRecentBookings => RecentBookings?.Any() ?? false;

        public IEnumerable<BookingItemModel> UpcomingBookings
        {
            get => _upcomingBookings;
            set
            {
                // SetProperty notifies only this property, so the two derived flags are raised by
                // hand. They are raised even when the assigned value is unchanged.
                SetProperty(ref _upcomingBookings, value);
                OnPropertyChanged(nameof(HasUpcomingBookings));
                OnPropertyChanged(nameof(HasNoUpcomingBooking));
            }
        }
        
        public bool ShowViewAllUpcomingBookings
        {
            get => _showViewAllUpcomingBookings;
            set => SetProperty(ref _showViewAllUpcomingBookings, value);
        }
        
        public IEnumerable<BookingItemModel> RecentBookings
        {
            get => _recentBookings;
            set
            {
                // Same pattern as UpcomingBookings: the derived flags are raised on every set
                // because SetProperty does not know about them.
                SetProperty(ref _recentBookings, value);
                OnPropertyChanged(nameof(HasRecentBookings));
                OnPropertyChanged(nameof(HasNoRecentBooking));
            }
        }
        
        public bool ShowRecentManage
        {
            get => _showRecentManage;
            set => SetProperty(ref _showRecentManage, value);
        }
        
        public bool ShowViewAllMembersButton
        {
            get => _showViewAllMembersButton;
            set => SetProperty(ref _showViewAllMembersButton, value);
        }
        
        public bool IsHomeCentre
        {
            get => _isHomeCentre;
            set
            {
                SetProperty(ref _isHomeCentre, value);
                // RecentBookingsTitle is derived from this flag, so its change is raised here.
                OnPropertyChanged(nameof(RecentBookingsTitle));
            }
        }

        public bool CanAccessManageThisCentre
        {
            get => _canAccessManageThisCentre;
            set => SetProperty(ref _canAccessManageThisCentre, value);
        }

        public bool CanManageTeamAndKeyContacts
        {
            get => _canManageTeamAndKeyContacts;
            set => SetProperty(ref _canManageTeamAndKeyContacts, value);
        }
        
        public bool IsCentreClosed
        {
            get => _isCentreClosed;
            set => SetProperty(ref _isCentreClosed, value);
        }
        
        public string PrimaryImage
        {
            get => _primaryImage;
            set => SetProperty(ref _primaryImage, value);
        }

        public CmrEligibility CmrEligibility
        {
            get => _cmrEligibility;
            set => SetProperty(ref _cmrEligibility, value);
        }

        /// <summary>
        /// The home centre gets YourRecentBookingsText and any other centre gets
        /// CentreRecentBookingsText. Both are looked up through the translator each time the title
        /// is read.
        /// </summary>
        public string RecentBookingsTitle => IsHomeCentre ? Translator[StringResources.YourRecentBookingsText] : Translator[StringResources.CentreRecentBookingsText];
        
        public bool IsFavourite
        {
            get => _isFavourite;
            set => SetProperty(ref _isFavourite, value);
        }
        
        /// <summary>
        /// Prepares the page before the loads run. The loader shown at the start is hidden by the
        /// finally block of OnNavigatedToAsync on its loading path.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader(false);
            
            await base.InitializeAwareAsync(navigationParameters);

            // A blank instance means OnNavigatedToAsync can read ShowCommunityMeetingRoom and
            // store a BookingId even if GetCmrEligibility fails or never replaces it.
            CmrEligibility = new CmrEligibility();
            if (navigationParameters.TryGetValue(StringResources.NavigationParameterCentre, out Centre centre))
            {
                Centre = centre;
                _centreNumber = Centre.CentreNumber;
            }

            // If both parameters are present, this explicit number overrides Centre.CentreNumber.
            // If only the number is given, Centre stays null and GetCentre fetches the centre
            // later.
            if (navigationParameters.TryGetValue(StringResources.NavigationParameterCentreNumber, out int centreNumber))
            {
                _centreNumber = centreNumber;
            }

            // Permissions are read once per initialization and are not re-checked on later
            // navigation.
            CanAccessManageThisCentre = UserContext.HasPermission(PermissionResources.CanManageThisCentre);
            CanManageTeamAndKeyContacts = UserContext.HasPermission(PermissionResources.CanManageTeamAndKeyContacts);

            var ctaItemsBuilder = new CtaItemBuilder(Translator);
            
            // Booking shortcuts are added when the centre is unknown (null Centre or null options)
            // or web-bookable. Example: a passed centre with WebBookable false gets only the three
            // contact shortcuts below, and a later CMR tile goes in at Math.Min(5, 3) = 3. The
            // list is not rebuilt after GetCentre, so a centre fetched by number keeps the booking
            // shortcuts.
            if (Centre?.CentreOptions == null || Centre.CentreOptions.WebBookable)
            {
                ctaItemsBuilder
                    .AddMeetingRoomsItem(CtaBookMeetingRoomCommand)
                    .AddCoWorkingItem(CtaBookCoWorkingDeskCommand)
                    .AddOfficeItem(CtaBookOfficeCommand)
                    .AddTrainingRoomItem(CtaBookTrainingRoomCommand)
                    .AddVirtualOfficeItem(CtaVirtualOfficeCommand)
                    .AddFindAnEventSpaceItem(CtaFindAnEventSpaceCommand);
            }
            
            // Enquiry, contact and report-issue shortcuts are added whatever the centre options
            // are.
            ctaItemsBuilder
                .AddMakeEnquiryItem(CtaSubmitEnquiryCommand)
                .AddContactCentreItem(CtaContactCentreCommand)
                .AddReportIssueItem(CtaReportIssueCommand);
                
            CtaItems = ctaItemsBuilder.AsObservableCollection();
        }

        /// <summary>
        /// Has two paths. On back navigation, or once Initialized is set, it only applies results
        /// from child pages and returns. Otherwise it runs the full load.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            if (navigationParameters.NavigationMode == NavigationMode.Back || Initialized)
            {
                // A booking id is stored only on back navigation. It rides on CmrEligibility,
                // which CtaBookCmrCommandExecute later hands to the coordinator.
                if (navigationParameters.NavigationMode == NavigationMode.Back
                    && navigationParameters.TryGetValue(StringResources.NavigationParameterBookingId, out string bookingId))
                {
                    CmrEligibility.BookingId = bookingId;
                }

                // Removal needs both the flag with a true value and the removed member object. If
                // either is missing, the list is left unchanged.
                if (navigationParameters.TryGetValue(StringResources.NavigationParameterIsTeamMemberRemoved, out bool isTeamMemberRemoved) && isTeamMemberRemoved
                    && navigationParameters.TryGetValue(StringResources.NavigationParameterRemovedTeamMember, out TeamMemberModel removedTeamMember))
                {
                    RemoveTeamMember(removedTeamMember);
                }

                // This early return skips base.OnNavigatedToAsync and the HideLoader call in the
                // finally block below.
                return;
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            try
            {
                // Requests are passed as factories, so ProcessRequests controls when they start.
                // GetCentre already loads images after fetching the centre, so only one of the two
                // centre requests is queued.
                List<Func<Task<ResponseData>>> tasks = new List<Func<Task<ResponseData>>>
                {
                    () => GetUpcomingBookings(cancellationToken),
                    () => GetRecentBookings(cancellationToken),
                    () => GetTeamMembers(cancellationToken),
                    () => GetCmrEligibility(cancellationToken)
                };

                if (Centre == null)
                {
                    tasks.Add(() => GetCentre(cancellationToken));
                }
                else
                {
                    tasks.Add(() => GetCentreImages(cancellationToken));
                }

                // Responses are not inspected here. Each loader sets its own properties, and the
                // code below depends only on whether Centre ended up set.
                await ProcessRequests(null, tasks, false, true, false, null);

                // When no centre could be resolved, the page keeps only the lists that loaded, and
                // the finally block still hides the loader.
                if (Centre == null)
                {
                    return;
                }

                // This is read after ProcessRequests has been awaited, so a successful
                // GetCmrEligibility has already replaced the blank instance.
                if (CmrEligibility.ShowCommunityMeetingRoom)
                {
                    AddCmrCtaItem();
                }

                // Compares the centre number with the member's home location, which also switches
                // RecentBookingsTitle.
                IsHomeCentre = Centre.CentreNumber == UserContext.HomeLocation;
                IsCentreClosed = CheckIfCentreIsClosed();
                _memberCountryIsoCode = Centre.Address.CountryIsoCode;
                // Runs after the batch because it needs Centre.CentreNumber to mark the matching
                // favourite.
                await GetFavouriteCentreStatus(cancellationToken);
            }
            finally
            {
                HideLoader(false);
            }
        }

        /// <summary>
        /// Only back navigation after a successful toggle adds the centre number and the final
        /// IsFavourite, so the previous page can update that centre. Forward navigation adds
        /// nothing.
        /// </summary>
        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.NavigationMode == NavigationMode.Back && _isFavouriteChanged)
            {
                navigationParameters.Add(StringResources.NavigationParameterFavouriteCentreNumber, Centre.CentreNumber);
                navigationParameters.Add(StringResources.NavigationParameterIsFavourite, IsFavourite);
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        /// <summary>
        /// Both empty-state flags depend on IsBusy, so they are re-raised whenever it changes.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            OnPropertyChanged(nameof(HasNoUpcomingBooking));
            OnPropertyChanged(nameof(HasNoRecentBooking));
        }

        /// <summary>
        /// Fetches the centre by _centreNumber. On failure or null data it returns that response
        /// and leaves Centre untouched. On success it sets Centre and the title, then returns the
        /// image response, so an image failure is what gets reported even though the centre loaded.
        /// </summary>
        private async Task<ResponseData> GetCentre(CancellationToken cancellationToken = default)
        {
            ResponseData<Centre> responseData = await _centreRemoteService.GetCentreByCentreNumber(_centreNumber, cancellationToken);

            if (!responseData.IsSuccessful || responseData.Data == null)
            {
                return responseData;
            }
            
            Centre = responseData.Data;
            
            // Upper-casing uses the translator's current culture, not the thread culture.
            Title = Centre.Name.ToUpper(Translator.CurrentCultureInfo);

            ResponseData centreImagesResponseData = await GetCentreImages(cancellationToken);

            return centreImagesResponseData;
        }

        /// <summary>
        /// When Centre is null this returns a new ResponseData without calling the service. Only
        /// the first returned image is used, and an empty or failed result leaves PrimaryImage as
        /// it was.
        /// </summary>
        private async Task<ResponseData> GetCentreImages(CancellationToken cancellationToken = default)
        {
            if (Centre == null)
            {
                return new ResponseData();
            }
            
            ResponseData<IEnumerable<string>> responseData = await _centreRemoteService.GetCentreImagesByCentreNumber(Centre.CentreNumber, _deviceWidth, null, cancellationToken);

            if (responseData.IsSuccessful && responseData.Data?.Any() == true)
            {
                PrimaryImage = responseData.Data.First();
            }

            return responseData;
        }
        
        /// <summary>
        /// Asks for one page of 4 bookings starting now and shows at most 3; a fourth result means
        /// there are more. Example: 4 returned gives 3 shown with "view all" on, while 3 returned
        /// gives 3 shown with it off.
        /// </summary>
        private async Task<ResponseData> GetUpcomingBookings(CancellationToken cancellationToken = default)
        {
            BookingSearchRequest searchRequest = GetBookingSearchRequest(true);

            ResponseData<IList<BookingModel>> responseData = await _bookingRemoteService.GetUpcomingShortStayBookings(searchRequest, cancellationToken: cancellationToken);

            if (responseData.IsSuccessful && responseData.Data != null && responseData.Data != null)
            {
                IEnumerable<BookingItemModel> items = responseData.Data.ToBookingItemViewModels();
                
                // The updates are queued on the main thread and not awaited, so this method can
                // return before UpcomingBookings is assigned.
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    ShowViewAllUpcomingBookings = items.Count() > 3;
                    UpcomingBookings = items.Take(3);
                });
            }

            return responseData;
        }
        
        /// <summary>
        /// Mirrors GetUpcomingBookings for bookings ending before now. A fourth result turns on
        /// ShowRecentManage instead of a "view all" flag.
        /// </summary>
        private async Task<ResponseData> GetRecentBookings(CancellationToken cancellationToken = default)
        {
            BookingSearchRequest searchRequest = GetBookingSearchRequest(false);

            ResponseData<IList<BookingModel>> responseData = await _bookingRemoteService.GetPastShortStayBookings(searchRequest, cancellationToken: cancellationToken);

            if (responseData.IsSuccessful && responseData.Data != null)
            {
                IEnumerable<BookingItemModel> items = responseData.Data.ToBookingItemViewModels();
                
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    ShowRecentManage = items.Count() > 3;
                    RecentBookings = items.Take(3);
                });
            }

            return responseData;
        }

        /// <summary>
        /// Requests 9 contacts whose home centre is this centre and keeps the first 8. A ninth
        /// result turns on the "view all" button. Example: 9 results give 8 shown with the button
        /// on, and 8 results give all shown with it off.
        /// </summary>
        private async Task<ResponseData> GetTeamMembers(CancellationToken cancellationToken = default)
        {
            ResponseData<PagedList<TeamMemberModel>> responseData = await _contactRemoteService.GetContacts(new ContactSearchRequest
            {
                Page = 1,
                PageSize = 9,
                HomeCentresNumbers = new int?[] { _centreNumber }
            }, cancellationToken);

            if (responseData.IsSuccessful && responseData.Data != null)
            {
                List<TeamMemberModel> customerMemberModels = responseData.Data.Results.Take(8).ToList();

                ShowViewAllMembersButton = responseData.Data.Results.Count() > 8;

                // Only when a contact id exists is the current user's own entry looked for among
                // the 8 kept members. If found, it is marked as the personal account and its
                // details are replaced with the company name.
                if (UserContext.ContactId != null)
                {
                    TeamMemberModel currentMember = customerMemberModels.Find(MatchContactId);
                    
                    if (currentMember != null)
                    {
                        currentMember.IsPersonalAccount = true;
                        currentMember.MemberDetails = UserContext.CompanyName;
                    }
                }
                
                // A new collection replaces the old one and is assigned on the main thread. Later
                // removals in RemoveTeamMember act on this instance.
                await DeviceExtensions.InvokeOnMainThreadAsync(() => TeamMembers = new ObservableCollection<TeamMemberModel>(customerMemberModels));
            }

            return responseData;
        }

        /// <summary>
        /// Replaces CmrEligibility only on success with data. Otherwise the blank instance from
        /// initialization stays, with its default ShowCommunityMeetingRoom.
        /// </summary>
        private async Task<ResponseData> GetCmrEligibility(CancellationToken cancellationToken = default)
        {
            ResponseData<CmrEligibility> responseData = await _reservationRemoteService.GetCmrEligibility(_centreNumber, cancellationToken);
            
            if (responseData.IsSuccessful && responseData.Data != null)
            {
                CmrEligibility = responseData.Data;
            }

            return responseData;
        }
        
        /// <summary>
        /// Passes _centreNumber instead of Centre, so the details page can open even when no Centre
        /// object was loaded.
        /// </summary>
        private async Task OpenCentreDetailsCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentreNumber, _centreNumber }
            };

            await NavigationService.NavigateAsync<CentreDetailsPageViewModel>(parameters);
        }

        /// <summary>
        /// Both requests use page 1, page size 4, the centre number as a string and UTC times.
        /// Upcoming sets only StartDate to now and recent sets only EndDate to now, leaving the
        /// other bound unset.
        /// </summary>
        private BookingSearchRequest GetBookingSearchRequest(bool isUpcomingRequest)
        {
            BookingSearchRequest searchRequest = new BookingSearchRequest
            {
                Page = 1,
                PageSize = 4,
                CentreNumber = _centreNumber.ToString(),
                DateTimeKind = BookingDateTimeKind.Utc
            };

            if (isUpcomingRequest)
            {
                searchRequest.StartDate = DateTime.UtcNow;
            }
            else
            {
                searchRequest.EndDate = DateTime.UtcNow;
            }

            return searchRequest;
        }

        /// <summary>
        /// Passes the meeting room type, Centre and the optional start date to the coordinator. The
        /// loader is shown for the length of the navigation call.
        /// </summary>
        private async Task CtaBookMeetingRoomCommandExecute(DateTime? meetingStartDate = null)
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterRoomType, RoomType.MeetingRoom },
                { StringResources.NavigationParameterCentre, Centre },
                { StringResources.NavigationParameterMeetingStartDate, meetingStartDate }
            };

            ShowLoader(false);
            
            await _navigateToFindABookingCoordinator.NavigateToMakeBooking(parameters);
            
            HideLoader(false);
        }

        /// <summary>
        /// Passes the current CmrEligibility, including any BookingId stored on back navigation,
        /// together with Centre.
        /// </summary>
        private async Task CtaBookCmrCommandExecute()
        {
            await _navigateToFindABookingCoordinator.NavigateToCmrBooking(CmrEligibility, Centre);
        }

        /// <summary>
        /// Same flow as the meeting room shortcut, with the office room type and no start date.
        /// </summary>
        private async Task CtaBookOfficeCommandExecute()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterRoomType, RoomType.Office },
                { StringResources.NavigationParameterCentre, Centre }
            };

            ShowLoader(false);
            
            await _navigateToFindABookingCoordinator.NavigateToMakeBooking(parameters);
            
            HideLoader(false);
        }

        /// <summary>
        /// Same flow as the office shortcut, with the training room type.
        /// </summary>
        private async Task CtaBookTrainingRoomCommandExecute()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterRoomType, RoomType.TrainingRoom },
                { StringResources.NavigationParameterCentre, Centre }
            };

            ShowLoader(false);
            
            await _navigateToFindABookingCoordinator.NavigateToMakeBooking(parameters);
            
            HideLoader(false);
        }
        
        /// <summary>
        /// Virtual office uses the Package room type and tells the coordinator whether the member
        /// holds the CanTransactonFor permission.
        /// </summary>
        private async Task CtaVirtualOfficeCommandExecute()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterRoomType, RoomType.Package },
                { StringResources.NavigationParameterCentre, Centre }
            };

            ShowLoader(false);
            
            await _navigateToFindABookingCoordinator.NavigateToAddVirtualOffice(parameters, UserContext.HasPermission(StringResources.CanTransactonFor));
            
            HideLoader(false);
        }
        
        /// <summary>
        /// Resolves a country from the caller's IP through ProcessRequest, using a default token.
        /// It navigates only when the lookup succeeded with data; otherwise the tap ends here.
        /// </summary>
        private async Task CtaFindAnEventSpaceCommandExecute()
        {
            ResponseData<CountryFromIp> countryData = await ProcessRequest(() => _countriesRemoteService.GetCountryFromIp(default), null, false, false);

            if (countryData is {IsSuccessful: true, Data: { }})
            {
                await _navigateToFindABookingCoordinator.CheckIfEvenetSpaceAvailableAndNavigate(countryData.Data);
            }
        }
        
        /// <summary>
        /// Same flow as the office shortcut, with the WorkStation room type.
        /// </summary>
        private async Task CtaBookCoWorkingDeskCommandExecute()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterRoomType, RoomType.WorkStation },
                { StringResources.NavigationParameterCentre, Centre }
            };

            ShowLoader(false);
            
            await _navigateToFindABookingCoordinator.NavigateToMakeBooking(parameters);
            
            HideLoader(false);
        }

        /// <summary>
        /// Enquiry, contact and report-issue pages each receive only Centre, which is null when no
        /// centre was resolved.
        /// </summary>
        private async Task CtaSubmitEnquiryCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentre, Centre }
            };

            await NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>(parameters);
        }

        private async Task CtaContactCentreCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentre, Centre }
            };

            await NavigationService.NavigateAsync<ContactCentrePageViewModel>(parameters);
        }

        private async Task CtaReportIssueCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentre, Centre }
            };

            await NavigationService.NavigateAsync<ReportIssuePageViewModel>(parameters);
        }

        /// <summary>
        /// Opens the bookings list on the tab route in Upcoming mode.
        /// ManageRecentBookingsCommandExecute opens the same page in Recent mode.
        /// </summary>
        private async Task ViewAllUpcomingBookingsCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentre, Centre },
                { StringResources.NavigationParameterManageBookingsType, ManageBookingsType.Upcoming }
            };

            await NavigationService.NavigateOnTabAsync<ManageBookingsPageViewModel>(parameters, StringResources.NavigationParameterTabRoutePrefix);
        }
         
        private async Task ManageRecentBookingsCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentre, Centre },
                { StringResources.NavigationParameterManageBookingsType, ManageBookingsType.Recent }
            };
            
            await NavigationService.NavigateOnTabAsync<ManageBookingsPageViewModel>(parameters, StringResources.NavigationParameterTabRoutePrefix);
        }

        /// <summary>
        /// Upcoming and recent selections share NavigateToBookingDetail.
        /// </summary>
        private async Task SelectUpcomingBookingCommandExecute(BookingItemModel upcomingBooking)
        {
            await NavigateToBookingDetail(upcomingBooking);
        }

        private async Task SelectRecentBookingCommandExecute(BookingItemModel bookingItem)
        {
            await NavigateToBookingDetail(bookingItem);
        }

        /// <summary>
        /// Only the booking Id is passed; the details page works from that id.
        /// </summary>
        private async Task NavigateToBookingDetail(BookingItemModel upcomingBooking)
        {
            await NavigationService.NavigateAsync<BookingDetailsPageViewModel>(new NavigationParameters
            {
                { StringResources.NavigationParameterBookingId, upcomingBooking.Id }
            });
        }
        
        /// <summary>
        /// CMR bookings first ask the coordinator whether navigation is allowed, then reuse the CMR
        /// shortcut with this page's eligibility and Centre. Other bookings resume the make-booking
        /// flow with the booking item and the booking's own centre, not this page's Centre.
        /// </summary>
        private async Task RebookBookingCommandExecute(BookingItemModel bookingItem)
        {
            if (bookingItem.IsCommunityMeetingRoom)
            {
                ShowLoader(false);

                bool canNavigate = await _navigateToFindABookingCoordinator.CanNavigate();

                HideLoader(false);

                if (canNavigate)
                {
                    await CtaBookCmrCommandExecute();
                }
            }
            else
            {
                NavigationParameters navigationParameters = new NavigationParameters
                {
                    { StringResources.NavigationParameterRecentBookingItemModel, bookingItem },
                    { StringResources.NavigationParameterCentre, bookingItem.Centre },
                    { StringResources.NavigationParameterIsResuming, true }
                };

                ShowLoader(false);

                await _navigateToFindABookingCoordinator.NavigateToMakeBooking(navigationParameters);

                HideLoader(false);
            }
        }

        /// <summary>
        /// Nothing is removed when the member is not in the list, for example when TeamMembers was
        /// never loaded.
        /// </summary>
        private void RemoveTeamMember(TeamMemberModel teamMember)
        {
            // Matches by Id, so a different object for the same member is still found.
            TeamMemberModel memberToRemove = TeamMembers?.FirstOrDefault(member => member.Id == teamMember.Id);

            if (memberToRemove == null)
            {
                return;
            }

            // Removing from the ObservableCollection notifies the list itself. The extra
            // TeamMembers change on empty lets bindings on the property as a whole re-evaluate.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                TeamMembers.Remove(memberToRemove);

                if (TeamMembers.Count == 0)
                {
                    OnPropertyChanged(nameof(TeamMembers));
                }
            });
        }

        /// <summary>
        /// Builds a one-item builder for the CMR shortcut and inserts it on the main thread. The
        /// CmrCtaItemId check keeps repeated calls from adding a second CMR tile.
        /// </summary>
        private void AddCmrCtaItem()
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                CtaItemBuilder cmrItemBuilder = new CtaItemBuilder(Translator).AddCMRItem(CtaBookCmrCommand);

                if (CtaItems.All(item => item.Id != StringResources.CmrCtaItemId))
                {
                    // Index 5 puts CMR after the first five booking shortcuts when they are
                    // present. With fewer than 5 items it is added at the end.
                    CtaItems.Insert(Math.Min(5, CtaItems.Count), cmrItemBuilder.GetFirstItemFromCollection());
                }
            });
        }

        /// <summary>
        /// Requires CanAddRemoveFavouriteCentres. When adding (IsFavourite false), a
        /// TooManyRequests response shows the favourite-limit message; removing uses the default
        /// error texts. IsFavourite flips and telemetry records the new state only after success.
        /// </summary>
        private async Task ChangeFavoriteStatusCommandExecute()
        {
            if (!UserContext.HasPermissions(PermissionResources.CanAddRemoveFavouriteCentres))
            {
                return;
            }

            ShowLoader();

            Dictionary<ResponseStatus, string> customErrorMessages = !IsFavourite
                ? new Dictionary<ResponseStatus, string>
                {
                    { ResponseStatus.TooManyRequests, Translator[StringResources.FavouriteCentreLimitReachedFormText]}
                }
                : default;

            ResponseData response = await ProcessRequest(ToggleFavouriteCentre, customErrorMessages);

            if (response.IsSuccessful)
            {
                IsFavourite = !IsFavourite;
                _isFavouriteChanged = true;

                AnalyticsService.BookingLocationFavoriteTelemetry(IsFavourite, Centre.Name, Centre.CentreNumber);
            }

            HideLoader(false);
        }

        /// <summary>
        /// Reads IsFavourite before it flips: a favourite centre is removed, any other centre is
        /// added.
        /// </summary>
        private Task<ResponseData> ToggleFavouriteCentre() => IsFavourite
            ? _favouriteCentresRemoteService.RemoveCentreFromFavourites(Centre.CentreNumber)
            : _favouriteCentresRemoteService.AddCentreToFavourites(Centre.CentreNumber);

        /// <summary>
        /// The country code comes from the centre address and is null if OnNavigatedToAsync never
        /// resolved a centre.
        /// </summary>
        private async Task OpenProductsAndServicesCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterRequestedCountryIsoCode, _memberCountryIsoCode }
            };
            
            await DeviceExtensions.InvokeOnMainThreadAsync(() => NavigationService.NavigateAsync<ProductsAndServicesPageViewModel>(parameters));
        }

        private async Task OpenBookingsCommandExecute()
        {
            INavigationParameters navigationParameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentre, Centre }
            };

            await NavigationService.NavigateAsync<ManageBookingsPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// The whole Centre object is passed under the NavigationParameterIsCentre key.
        /// </summary>
        private async Task OpenInvoicesAndTransactionsCommandExecute()
        {
            INavigationParameters navigationParameters = new NavigationParameters
            {
                { StringResources.NavigationParameterIsCentre, Centre }
            };

            await DeviceExtensions.InvokeOnMainThreadAsync(() => NavigationService.NavigateAsync<InvoicesAndTransactionsDetailsPageViewModel>(navigationParameters));
        }

        /// <summary>
        /// Needs a non-null Centre because only its CentreNumber is passed.
        /// </summary>
        private async Task OpenInvoicePreferencesCommandExecute()
        {
            INavigationParameters navigationParameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentreNumber, Centre.CentreNumber }
            };

            await NavigationService.NavigateAsync<ViewInvoicePreferencesViewModel>(navigationParameters);
        }
        
        /// <summary>
        /// When the UI configuration enables personal payment cards,
        /// OldManagePaymentMethodsPageViewModel opens. With the setting off or no configuration
        /// loaded, ManagePaymentMethodsPageViewModel opens.
        /// </summary>
        private async Task OpenDefaultPaymentMethodsCommandExecute()
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            {
                if (_uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false)
                {
                    await NavigationService.NavigateAsync<OldManagePaymentMethodsPageViewModel>();
                    return;
                }

                await NavigationService.NavigateAsync<ManagePaymentMethodsPageViewModel>();
            });
        }

        /// <summary>
        /// Opens the network devices page on the main thread with no parameters.
        /// </summary>
        private async Task ManageNetworkDevicesCommandExecute() => await DeviceExtensions.InvokeOnMainThreadAsync(() => NavigationService.NavigateAsync<NetworkDevicesPageViewModel>());

        /// <summary>
        /// Passes the tapped member object and opens the detail page without animation.
        /// </summary>
        private async Task OpenTeamMemberDetailCommandExecute(TeamMemberModel teamMemberModel)
        {
            INavigationParameters navigationParameters = new NavigationParameters
            {
                { StringResources.NavigationParameterTeamMember, teamMemberModel }
            };
            
            await NavigationService.NavigateAsync<TeamMemberDetailViewModel>(navigationParameters, animated: false);
        }

        /// <summary>
        /// Passes the centre number with IsTeamMemberLocal set to true. A removal reported back on
        /// return is applied by OnNavigatedToAsync.
        /// </summary>
        private async Task ManageTeamCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentreNumber, Centre.CentreNumber },
                { StringResources.NavigationParameterIsTeamMemberLocal, true }
            };

            await NavigationService.NavigateAsync<TeamMembersPageViewModel>(parameters);
        }

        /// <summary>
        /// Key contacts receive the whole Centre, unlike team management, which gets only its
        /// number.
        /// </summary>
        private async Task ManageKeyContactsCommandExecute()
        {
            INavigationParameters parameters = new NavigationParameters
            {
                { StringResources.NavigationParameterCentre, Centre }
            };

            await NavigationService.NavigateAsync<CentreKeyContactsPageViewModel>(parameters);
        }

        /// <summary>
        /// When the member holds neither favourite permission, this returns early and IsFavourite
        /// keeps its current value.
        /// </summary>
        private async Task GetFavouriteCentreStatus(CancellationToken cancellationToken = default)
        {
            if (!UserContext.HasAnyPermission(new [] { PermissionResources.CanViewFavouriteCentres, PermissionResources.CanManageFavouriteCentres}))
            {
                return;
            }

            ResponseData<IEnumerable<int>> favouriteCentresDataResponse = await _favouriteCentresRemoteService.GetFavouriteCentreIds(cancellationToken);
            
            // A failed call or null data gives false, not the previous value. Example: ids [12,
            // 40] with CentreNumber 40 gives true.
            IsFavourite = favouriteCentresDataResponse.IsSuccessful && favouriteCentresDataResponse.Data != null 
                && favouriteCentresDataResponse.Data.Any(id => id == Centre.CentreNumber);
        }

        /// <summary>
        /// True only when DateClosed passes IsValid and lies before the current UTC time. A closing
        /// date in the future still counts as open.
        /// </summary>
        private bool CheckIfCentreIsClosed() => Centre.DateClosed.IsValid() && Centre.DateClosed < DateTime.UtcNow;
        
        /// <summary>
        /// Compares the member Id with UserContext.ContactId using Equals. List.Find returns the
        /// first match or null.
        /// </summary>
        private bool MatchContactId(TeamMemberModel teamMemberModel) => teamMemberModel.Id.Equals(UserContext.ContactId);
    }
}
