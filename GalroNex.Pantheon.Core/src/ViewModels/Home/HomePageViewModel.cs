/*
 * Drives the signed-in home screen: upcoming and past bookings, long-term centres, favourite
 * centres and business-savings vendors, plus the commands that open related pages or tabs.
 * OnNavigatedToAsync decides whether to clear, reuse or reload data, or to swap the main page
 * after a translation update. ExecuteInternalAsync builds two lists of request delegates and hands
 * both to ProcessRequests. Each Request method stores its slice of data in fields and bound
 * properties and returns the raw response. The command handlers read that shared state: cached
 * centres, favourite IDs and the home centre number.
 */
using GalroNex.Pantheon.Models.Models.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.ObjectModel;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Enums;

namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    /// <summary>
    /// Gets every remote service, coordinator and preference store from the dependency wrapper in
    /// its constructor, and keeps list state in replaceable observable collections so the page
    /// rebinds each time a list is swapped.
    /// </summary>
    public sealed class HomePageViewModel : BaseMenuViewModel
    {
        private readonly IBookingRemoteService _bookingRemoteService;
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;
        private readonly ITranslationManager _translationManager;
        private readonly IReservationRemoteService _reservationRemoteService;
        private readonly IFavouriteCentresRemoteService _favouriteCentresRemoteService;
        private readonly IBenefitsRemoteService _benefitsRemoteService;
        private readonly IPreferences _preferences;

        /// <summary>
        /// Raised by the Request methods when a server page holds more than three items, so the
        /// view can offer a link to the full list.
        /// </summary>
        private bool _showUpcomingManage;
        private bool _showRecentManage;
        private ObservableRangeCollection<BookingItemModel> _upcomingBookings;
        private ObservableRangeCollection<BookingItemModel> _recentBookings;
        private ObservableRangeCollection<CentreItemModel> _centres;
        private ObservableCollection<Vendor> _vendors;
        private ObservableCollection<Vendor> _providers;
        private bool _showCentersManage;
        /// <summary>
        /// Copied from UserContext.HomeLocation on each navigation and compared against each mapped
        /// centre's number to mark the user's home centre.
        /// </summary>
        private int? _myCentreNumber;
        /// <summary>
        /// Holds at most the first three centres from the last successful non-empty centres
        /// response; OnOpenDetailsCommandHandlerAsync searches it to choose the detail page.
        /// </summary>
        private List<Centre> _longTermCentres;
        /// <summary>
        /// Starts as an empty list and is replaced only by a successful, non-null favourite-IDs
        /// response; ToCenterItemViewModel reads it when it sets each long-term centre's favourite
        /// flag.
        /// </summary>
        private IEnumerable<int> _favouriteCentreIds;
        private ObservableRangeCollection<CentreItemModel> _favouriteCentres;
        private bool _showFavouriteCentresManage;
        private bool _isDataLoading;
        private bool _showBusinessSavings;

        public HomePageViewModel(
            IBaseService baseService,
            IDependencyWrapper<HomePageViewModel> dependencyWrapper,
            IKeyboardService keyboardService = null) : base(baseService, dependencyWrapper.Get<IAuthService>(), keyboardService)
        {
            _bookingRemoteService = dependencyWrapper.Get<IBookingRemoteService>();
            _accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            _makeBookingCoordinator = dependencyWrapper.Get<IMakeBookingCoordinator>();
            _translationManager = dependencyWrapper.Get<ITranslationManager>();
            _reservationRemoteService = dependencyWrapper.Get<IReservationRemoteService>();
            _favouriteCentresRemoteService = dependencyWrapper.Get<IFavouriteCentresRemoteService>();
            _benefitsRemoteService = dependencyWrapper.Get<IBenefitsRemoteService>();
            _preferences = dependencyWrapper.Get<IPreferences>();
            // Binds the navigation bar to the MyDALVIVAN tab, the same tab OnImageCommandHandler
            // selects.
            NavigationBar = new NavigationBar(baseService.NavigationService, dependencyWrapper.Get<IAuthService>(), baseService.UserContext,
                dependencyWrapper.Get<IAuthCoordinator>(), TabIndex.MyDALVIVAN);

            HasBottomNavigationBar = true;
            ShouldHaveBottomNavigationBar = true;

            // Gives ToCenterItemViewModel a non-null sequence even when favourite IDs are never
            // requested or the request fails.
            _favouriteCentreIds = new List<int>();

            // Seeding the four lists with empty collections makes the Has* properties false before
            // the first load. Vendors and Providers get no such start and stay null until business
            // savings load.
            _centres = new ObservableRangeCollection<CentreItemModel>();
            _favouriteCentres = new ObservableRangeCollection<CentreItemModel>();
            _recentBookings = new ObservableRangeCollection<BookingItemModel>();
            _upcomingBookings = new ObservableRangeCollection<BookingItemModel>();

            MakeABookingCommand = new CustomAsyncCommand(OnMakeABookingCommandHandler);
            FindAWorkspaceCommand = new CustomAsyncCommand(OnFindAWorkspaceCommandHandler);
            ImageCommand = new CustomAsyncCommand(OnImageCommandHandler);
            LoadUpcomingBookingCommand = new CustomAsyncCommand(LoadUpcomingBookingsAsync);
            ManageUpcomingBookingCommand = new CustomAsyncCommand(OnManageUpcomingBookingCommandHandler);
            SelectUpcomingBookingCommand = new CustomAsyncCommand<BookingItemModel>(OnSelectUpcomingBookingCommandHandler);
            LoadRecentBookingCommand = new CustomAsyncCommand(LoadRecentBookingsAsync);
            ManageRecentBookingCommand = new CustomAsyncCommand(OnManageRecentBookingCommandHandler);
            SelectRecentBookingCommand = new CustomAsyncCommand<BookingItemModel>(OnSelectRecentBookingCommandHandlerAsync);
            RebookBookingCommand = new CustomAsyncCommand<BookingItemModel>(OnRebookBookingCommandHandlerAsync);
            // Centres management has no handler here; the command completes at once and does
            // nothing.
            ManageCentresCommand = new CustomAsyncCommand(() => Task.CompletedTask);
            LoadLongTermCentresCommand = new CustomAsyncCommand(LoadLongTermCentresAsync);
            OpenDetailsCommand = new CustomAsyncCommand<CentreItemModel>(OnOpenDetailsCommandHandlerAsync);
            ChangeFavoriteStatusCommand = new CustomAsyncCommand<CentreItemModel>(OnChangeFavoriteStatusCommandAsync);
            ManageFavouriteCentresCommand = new CustomAsyncCommand(OnManageFavouriteCentresCommandHandlerAsync);
            OpenSearchLocationCommand = new CustomAsyncCommand(OnOpenSearchLocationCommandHandlerAsync);
            OrderServicesCommand = new CustomAsyncCommand(OnOrderServicesCommandAsync);
            BusinessSavingsCommand = new CustomAsyncCommand(OnBusinessSavingsCommandAsync);
        }

        /// <summary>
        /// Builds the four-item first page for the booking queries. skip true sets StartDate to now
        /// with no end (upcoming); false sets EndDate to now with no start (past). Four items are
        /// asked for although three are shown, so a fourth result can reveal that more exist.
        /// </summary>
        private BookingSearchRequest BookingSearchRequest(bool skip) =>
            new()
            {
                Page = 1,
                PageSize = 4,
                DateTimeKind = BookingDateTimeKind.UtcDateTime,
                StartDate = skip ? DateTime.UtcNow : null,
                EndDate = skip ? null : DateTime.UtcNow
            };

        public INavigationBar NavigationBar { get; }

        public IAsyncCommand FindAWorkspaceCommand { get; set; }
        public IAsyncCommand MakeABookingCommand { get; set; }
        public IAsyncCommand ImageCommand { get; set; }
        public IAsyncCommand LoadUpcomingBookingCommand { get; set; }
        public IAsyncCommand ManageUpcomingBookingCommand { get; set; }
        public IAsyncCommand<BookingItemModel> SelectUpcomingBookingCommand { get; set; }
        public IAsyncCommand LoadRecentBookingCommand { get; set; }
        public IAsyncCommand ManageRecentBookingCommand { get; set; }
        public IAsyncCommand ManageCentresCommand { get; set; }
        public IAsyncCommand<BookingItemModel> SelectRecentBookingCommand { get; set; }
        public IAsyncCommand<BookingItemModel> RebookBookingCommand { get; set; }
        public IAsyncCommand LoadLongTermCentresCommand { get; set; }
        public IAsyncCommand<CentreItemModel> OpenDetailsCommand { get; set; }
        public IAsyncCommand<CentreItemModel> ChangeFavoriteStatusCommand { get; set; }
        public IAsyncCommand ManageFavouriteCentresCommand { get; set; }
        public IAsyncCommand OpenSearchLocationCommand { get; set; }
        public IAsyncCommand OrderServicesCommand { get; set; }
        public IAsyncCommand BusinessSavingsCommand { get; }

        /// <summary>
        /// These flags are recomputed only when a collection property is reassigned, because only
        /// the setters raise their change notice; edits made inside an existing collection do not
        /// refresh them.
        /// </summary>
        public bool HasUpcomingBookings => UpcomingBookings?.Any() ?? false;
        public bool HasRecentBookings => RecentBookings?.Any() ?? false;
        public bool HasCentres => Centres?.Any() ?? false;
        public bool HasFavouriteCentres => FavouriteCentres?.Any() ?? false;

        public ObservableRangeCollection<BookingItemModel> UpcomingBookings
        {
            get => _upcomingBookings;
            set
            {
                // SetProperty notifies for UpcomingBookings itself; the next line also notifies
                // HasUpcomingBookings so visibility bindings follow the new list.
                this.SetProperty(ref _upcomingBookings, value);
                OnPropertyChanged(nameof(HasUpcomingBookings));
            }
        }

        public ObservableCollection<Vendor> Vendors
        {
            get => _vendors;
            set => SetProperty(ref _vendors, value);
        }

        public ObservableCollection<Vendor> Providers
        {
            get => _providers;
            set => SetProperty(ref _providers, value);
        }

        public bool ShowUpcomingManage
        {
            get => _showUpcomingManage;
            set => SetProperty(ref _showUpcomingManage, value);
        }

        public ObservableRangeCollection<BookingItemModel> RecentBookings
        {
            get => _recentBookings;
            set
            {
                this.SetProperty(ref _recentBookings, value);
                OnPropertyChanged(nameof(HasRecentBookings));
            }
        }

        public bool ShowRecentManage
        {
            get => _showRecentManage;
            set => SetProperty(ref _showRecentManage, value);
        }

        public ObservableRangeCollection<CentreItemModel> Centres
        {
            get => _centres;
            set
            {
                this.SetProperty(ref _centres, value);
                OnPropertyChanged(nameof(HasCentres));
            }
        }

        public bool ShowCentersManage
        {
            get => _showCentersManage;
            set => SetProperty(ref _showCentersManage, value);
        }

        public ObservableRangeCollection<CentreItemModel> FavouriteCentres
        {
            get => _favouriteCentres;
            set
            {
                this.SetProperty(ref _favouriteCentres, value);
                OnPropertyChanged(nameof(HasFavouriteCentres));
            }
        }

        public bool ShowFavouriteCentresManage
        {
            get => _showFavouriteCentresManage;
            set => SetProperty(ref _showFavouriteCentresManage, value);
        }

        public bool IsDataLoading
        {
            get => _isDataLoading;
            set
            {
                SetProperty(ref _isDataLoading, value);
            }
        }
        /// <summary>
        /// True only when ContextOptions exists, holds the ServicePlansBooking key and that value
        /// is true; ExecuteInternalAsync repeats the same test to decide whether to fetch business
        /// savings.
        /// </summary>
        public bool CanOrderServices =>
            UserContext.ContextOptions != null && UserContext.ContextOptions.TryGetValue(
                ContextOptions.ServicePlansBooking, out var canOrderServices) && canOrderServices;

        public bool ShowBusinessSavings
        {
            get => _showBusinessSavings;
            set => SetProperty(ref _showBusinessSavings, value);
        }

        /// <summary>
        /// Runs on every arrival at the page. On a login it clears the lists and reloads. On back
        /// navigation, or when not authenticated, it only marks the page initialised and keeps the
        /// lists as they are. Otherwise it may first swap the main page after a translation update,
        /// then reloads.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Shows the "added as favourite" toast once: the flag is removed right away, so later
            // navigations do not repeat it until something sets it again.
            if (_preferences.Get(CacheConstants.NewLocationFavourited, false))
            {
                ToastService.Warning(string.Empty, Translator[LocalizationConstants.NewLocationHasAddedAsFavourite]);
                _preferences.Remove(CacheConstants.NewLocationFavourited);
            }

            _myCentreNumber = UserContext.HomeLocation;

            // Hands the coordinator this view model's loader action, so booking flows started from
            // here can show the loader on this page.
            _makeBookingCoordinator.ShowLoader = ShowLoaderAction;

            if (navigationParameters.ContainsKey(NavigationParameter.LoggedIn))
            {
                // The LoggedIn case replaces all four lists with empty ones before reloading, so
                // entries from an earlier session are not shown while the new data loads.
                UpcomingBookings = new ObservableRangeCollection<BookingItemModel>();
                RecentBookings = new ObservableRangeCollection<BookingItemModel>();
                Centres = new ObservableRangeCollection<CentreItemModel>();
                FavouriteCentres = new ObservableRangeCollection<CentreItemModel>();
            }
            else if ((navigationParameters.NavigationMode == NavigationMode.Back) ||
                     !IsAuthenticated)
            {
                // Marking the page initialised here changes the third argument passed to
                // ProcessRequests on a later load, because that argument is computed as
                // !Initialized.
                Initialized = true;
                return;
            }

            if (navigationParameters.NavigationMode == NavigationMode.Replace)
            {
                // In Replace mode a true result from the translation update rebuilds the whole
                // authorised tab page and returns early, so none of this page's data loads on that
                // pass.
                var res = await _translationManager.UpdateTranslationsFromPreferences(cancellationToken);

                if (res)
                {
                    await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
                    return;
                }
            }

            // Cleared before each load; only a successful RequestBusinessSavings sets it back to
            // true, so the banner hides when that request is skipped or fails.
            ShowBusinessSavings = false;
            await ExecuteInternalAsync(cancellationToken);
            HideLoader();
        }

        /// <summary>
        /// Clears warning and error toasts on leaving, including the favourite toast shown on
        /// arrival.
        /// </summary>
        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            ToastService.HideAllWarningErrorMessages();
            return base.OnNavigatedFromAsync(navigationParameters);
        }

        /// <summary>
        /// The saved segment records only the view model type; no list data or parameters are kept,
        /// so a restored page reloads through navigation.
        /// </summary>
        public override NavigationSegment SaveState()
        {
            var state = new NavigationSegment()
            {
                Model = typeof(HomePageViewModel)
            };

            return state;
        }

        /// <summary>
        /// Loads the home sections through ProcessRequests, where runFirst and runSecond are the
        /// two groups. It does nothing, and leaves IsDataLoading unchanged, until company setup is
        /// complete.
        /// </summary>
        private async Task ExecuteInternalAsync(CancellationToken cancellationToken)
        {
            if (!UserContext.IsCompanySetupCompleted)
            {
                return;
            }

            IsDataLoading = true;

            List<Func<Task<ResponseData>>> runFirst = new();
            List<Func<Task<ResponseData>>> runSecond = new()
            {
                () => RequestUpcomingShortStayBooking(cancellationToken),
                () => RequestPastShortStayBooking(cancellationToken)
            };

            // The favourite-ID and favourite-centre requests are added only when the user lacks
            // the BusinessSavingsBenefitsView permission; otherwise _favouriteCentreIds and
            // FavouriteCentres keep their earlier values.
            if (!UserContext.HasPermission(Models.Enums.Permission.BusinessSavingsBenefitsView))
            {
                runFirst.Add(() => RequestFavouriteCentreIds(cancellationToken));
                runSecond.Add(() => RequestFavouriteCentres(cancellationToken));
            }
            if (UserContext.ContextOptions != null && UserContext.ContextOptions.TryGetValue(
                ContextOptions.ServicePlansBooking, out var canOrderServices) && canOrderServices)
            {
                runSecond.Add(() => RequestBusinessSavings(cancellationToken));
            }

            // The centres request sits in runFirst with the favourite-ID request. Centre items
            // take their favourite flags from whatever IDs are stored when RequestCentres maps
            // them.
            runFirst.Add(() => RequestCentres(cancellationToken));

            await ProcessRequests(runFirst, runSecond, !Initialized, true);
            IsDataLoading = false;
        }

        /// <summary>
        /// Asks for page 1 with four centres and keeps three. Example: four returned gives
        /// ShowCentersManage true and three items shown; two returned gives false and two shown. A
        /// failed or empty response leaves Centres, _longTermCentres and the flag as they were.
        /// </summary>
        private async Task<ResponseData> RequestCentres(CancellationToken token = default)
        {
            var result = await _accountRemoteService.GetCentres(1, 4, false, token);
            if (result.IsSuccessful)
            {
                if (!result.Data.IsNullOrEmpty())
                {
                    ShowCentersManage = result.Data.Count() > 3;
                    _longTermCentres = result.Data.Take(3).ToList();
                    Centres = new ObservableRangeCollection<CentreItemModel>(_longTermCentres.Select(p => ToCenterItemViewModel(p)));
                }
            }

            return result;
        }

        /// <summary>
        /// Stores only a successful, non-null ID list; the response is always returned so
        /// ProcessRequests can judge failures.
        /// </summary>
        private async Task<ResponseData> RequestFavouriteCentreIds(CancellationToken token = default)
        {
            var result = await _favouriteCentresRemoteService.GetFavouriteCentreIds(token);
            if (result.IsSuccessful && result.Data != null)
            {
                _favouriteCentreIds = result.Data;
            }

            return result;
        }

        /// <summary>
        /// Past bookings use BookingSearchRequest(false), which ends at the current UTC time.
        /// Example: four items give ShowRecentManage true and the first three in RecentBookings.
        /// </summary>
        private async Task<ResponseData> RequestPastShortStayBooking(CancellationToken token = default)
        {
            var result = await _bookingRemoteService.GetPastShortStayBookings(
                BookingSearchRequest(false), token);

            if (result.IsSuccessful && result.Data != null)
            {
                var items = result.Data.ToBookingItemViewModels();

                ShowRecentManage = items.Count() > 3;
                RecentBookings = new ObservableRangeCollection<BookingItemModel>(items.Take(3));
            }

            return result;
        }

        /// <summary>
        /// Upcoming bookings use BookingSearchRequest(true), which starts at the current UTC time.
        /// A failed or null response leaves UpcomingBookings and ShowUpcomingManage unchanged.
        /// </summary>
        private async Task<ResponseData> RequestUpcomingShortStayBooking(CancellationToken token = default)
        {
            var result = await _bookingRemoteService.GetUpcomingShortStayBookings(
                BookingSearchRequest(true), token);

            if (result.IsSuccessful && result.Data != null)
            {
                var items = result.Data.ToBookingItemViewModels();

                ShowUpcomingManage = items.Count() > 3;

                UpcomingBookings = new ObservableRangeCollection<BookingItemModel>(items.Take(3));
            }

            return result;
        }

        /// <summary>
        /// Requests the three newest favourites by creation date, descending. Unlike the booking
        /// requests, it uses the server's TotalCount to decide if more exist. Example: a total of
        /// five with three results sets ShowFavouriteCentresManage true.
        /// </summary>
        private async Task<ResponseData> RequestFavouriteCentres(CancellationToken token = default)
        {
            var result = await _favouriteCentresRemoteService.GetFavouriteCentres(new FavouriteCentresRequest
            {
                Page = 1,
                PageSize = 3,
                SortBy = FavouriteCentreSortByType.DateCreated,
                SortDirection = Models.Models.Common.SortDirectionType.DESC
            }, token);

            if (result.IsSuccessful && result.Data?.Results != null)
            {
                ShowFavouriteCentresManage = result.Data.TotalCount > 3;
                FavouriteCentres = new ObservableRangeCollection<CentreItemModel>(result.Data.Results
                    .Select(p => ToFavouriteCentreItemViewModel(p)));
            }

            return result;
        }

        /// <summary>
        /// Each vendor list is replaced only when its section is present in the response; a missing
        /// section keeps the earlier collection, which may still be null. ShowBusinessSavings turns
        /// true on any successful non-null response, even if both sections are absent.
        /// </summary>
        private async Task<ResponseData> RequestBusinessSavings(CancellationToken token = default)
        {
            var result = await _benefitsRemoteService.GetBusinessSavings(true, token);

            if (result.IsSuccessful && result.Data != null)
            {
                if (result.Data.Discounts?.Vendors != null)
                {
                    Vendors = new ObservableCollection<Vendor>(result.Data.Discounts.Vendors);
                }
                if (result.Data.TechSavingsProgram?.Vendors != null)
                {
                    Providers = new ObservableCollection<Vendor>(result.Data.TechSavingsProgram.Vendors);
                }
                ShowBusinessSavings = true;
            }

            return result;
        }

        /// <summary>
        /// These three wrappers back the Load commands and call their Request methods with the
        /// default token, so these reloads cannot be cancelled and skip ProcessRequests.
        /// </summary>
        private async Task LoadUpcomingBookingsAsync()
        {
            await RequestUpcomingShortStayBooking();
        }

        private async Task LoadRecentBookingsAsync()
        {
            await RequestPastShortStayBooking();
        }

        private async Task LoadLongTermCentresAsync()
        {
            await RequestCentres();
        }

        /// <summary>
        /// Passes true where ToCenterItemViewModel passes its computed favourite test; the first
        /// argument marks the centre matching the stored home centre number.
        /// </summary>
        private CentreItemModel ToFavouriteCentreItemViewModel(Centre centre) =>
            centre.ToCentreItem(centre.CentreNumber == _myCentreNumber,
                true,
                true);

        /// <summary>
        /// Sets the favourite flag by checking the centre number against _favouriteCentreIds, so it
        /// depends on those IDs being stored before mapping.
        /// </summary>
        private CentreItemModel ToCenterItemViewModel(Centre centre) =>
            centre.ToCentreItem(centre.CentreNumber == _myCentreNumber,
                true,
                _favouriteCentreIds.Any(id => id == centre.CentreNumber));

        /// <summary>
        /// The coordinator's CanNavigate decides first; when it returns false the handler returns
        /// without navigating.
        /// </summary>
        private async Task OnMakeABookingCommandHandler()
        {
            var canNavigate = await _makeBookingCoordinator.CanNavigate();
            if (!canNavigate)
            {
                return;
            }
            await NavigationService.NavigateOnTabAsync<MakeBookingPageViewModel>(tabPageId: TabIndex.MakeBooking);
        }

        /// <summary>
        /// Switches to the MakeBooking tab, then records a location-search telemetry event for the
        /// Office product type.
        /// </summary>
        private async Task OnFindAWorkspaceCommandHandler()
        {
            await NavigationService.SelectTab(null, TabIndex.MakeBooking);
            AnalyticsService.BookingLocationSearchInitTelemetry(Models.Models.Common.ProductType.Office);
        }
        private async Task OnImageCommandHandler()
        {
            await NavigationService.SelectTab(null, TabIndex.MyDALVIVAN);
        }

        /// <summary>
        /// Both manage handlers open the same bookings page on the Accounts tab and differ only in
        /// the ManageBookingType parameter: Upcoming here, Past below.
        /// </summary>
        private async Task OnManageUpcomingBookingCommandHandler()
        {
            var navParams = new NavigationParameters()
            {
                [NavigationParameter.ManageBookingType] = ManageBookingsType.Upcoming
            };
            await NavigationService.NavigateOnTabAsync<ManageBookingsPageViewModel>(navParams, TabIndex.Accounts);
        }
        
        private async Task OnManageRecentBookingCommandHandler()
        {
            var navParams = new NavigationParameters()
            {
                [NavigationParameter.ManageBookingType] = ManageBookingsType.Past
            };
            await NavigationService.NavigateOnTabAsync<ManageBookingsPageViewModel>(navParams, TabIndex.Accounts);
        }
        
        private async Task OnManageFavouriteCentresCommandHandlerAsync()
        {
            await NavigationService.NavigateAsync<FavouriteLocationsPageViewModel>();
        }

        /// <summary>
        /// The recent and upcoming select handlers open BookingDetailsPageViewModel with the same
        /// parameter: the booking's Id.
        /// </summary>
        private async Task OnSelectRecentBookingCommandHandlerAsync(BookingItemModel bookingItemModel)
        {
            var parameter = new NavigationParameters
            {
                [NavigationParameter.BookingId] = bookingItemModel.Id
            };
            await NavigationService.NavigateAsync<BookingDetailsPageViewModel>(parameter);
        }

        private async Task OnSelectUpcomingBookingCommandHandler(BookingItemModel bookingItemModel)
        {
            var parameter = new NavigationParameters
            {
                [NavigationParameter.BookingId] = bookingItemModel.Id
            };
            await NavigationService.NavigateAsync<BookingDetailsPageViewModel>(parameter);
        }

        /// <summary>
        /// Community meeting rooms follow an eligibility path: the request shows no error message,
        /// and the coordinator navigates only when the response succeeds with data. The loader is
        /// hidden in both outcomes before returning. Other bookings go straight to the make-booking
        /// flow with rebooking parameters.
        /// </summary>
        private async Task OnRebookBookingCommandHandlerAsync(BookingItemModel item)
        {
            if (item.IsCommunityMeetingRoom)
            {
                ShowLoader(false);

                var response = await ProcessRequest(
                    () => _reservationRemoteService.GetCmrEligibility(item.Centre.CentreNumber),
                    showErrorMessage: false);

                var suggestion = response.Data;
                if (suggestion != null && response.IsSuccessful)
                {
                    await _makeBookingCoordinator.NavigateToCmrBooking(suggestion, item.Centre);
                }

                HideLoader();

                return;
            }

            var navigationParameters = new NavigationParameters
            {
                [NavigationParameter.BookingItem] = item,
                [NavigationParameter.Centre] = item.Centre,
                [NavigationParameter.RoomType] = default(Models.Models.Common.RoomType).ToRoomTypeFromId(item.ProductTypeId, item.RoomConfigurationId),
                [NavigationParameter.Rebooking] = true
            };

            // The loader spans the coordinator's navigation and is hidden only after that call
            // returns.
            ShowLoader(false);
            await _makeBookingCoordinator.NavigateToMakeBooking(navigationParameters);
            HideLoader();
        }

        /// <summary>
        /// Centres found among the cached long-term centres open the manage page with the full
        /// Centre object. Any other centre, such as a favourite not in that cache, opens the
        /// details page by centre number.
        /// </summary>
        private async Task OnOpenDetailsCommandHandlerAsync(CentreItemModel centreItemModel)
        {
            var centre = _longTermCentres?.Find(x => x.CentreNumber == centreItemModel.CentreNumber);

            if (centre is not null)
            {
                var parameters = new NavigationParameters
                {
                    [NavigationParameter.Centre] = centre
                };
                await NavigationService.NavigateOnTabAsync<ManageCentrePageViewModel>(parameters, TabIndex.MakeBooking);
            }
            else
            {
                var parameters = new NavigationParameters
                {
                    [NavigationParameter.CentreNumber] = centreItemModel.CentreNumber
                };
                await NavigationService.NavigateOnTabAsync<CentreDetailsPageViewModel>(parameters, TabIndex.MakeBooking);
            }
        }

        /// <summary>
        /// Flips a centre between favourite and not. It returns without a request unless the user
        /// has FavouriteCentresSetup permission, and the loader is hidden whether or not the call
        /// succeeds.
        /// </summary>
        private async Task OnChangeFavoriteStatusCommandAsync(CentreItemModel centreItemModel)
        {
            if (!UserContext.HasPermissions(Permission.FavouriteCentresSetup))
            {
                return;
            }

            ShowLoader(true);

            // The state is captured before the request so both list copies can be set to its
            // opposite afterwards, whatever the passed item's flag reads by then.
            var favoriteState = centreItemModel.IsFavourite;

            var res = await ProcessRequest(() => centreItemModel.IsFavourite
                ? _favouriteCentresRemoteService.RemoveCentreFromFavourites(centreItemModel.CentreNumber)
                : _favouriteCentresRemoteService.AddCentreToFavourites(centreItemModel.CentreNumber),
                customMessages: !centreItemModel.IsFavourite
                    ? new Dictionary<ResponseStatus, string>()
                    {
                        {ResponseStatus.AddFavouriteCentreError, Translator[LocalizationConstants.FavouritesLocationsAddingLimit]}
                    }
                    : null);

            if (res.IsSuccessful)
            {
                // The same centre may show up in both Centres and FavouriteCentres, possibly as
                // separate item objects, so each list's matching item is updated. A removed
                // favourite stays in FavouriteCentres, now marked as not favourite, until the next
                // load.
                CentreItemModel longTermCentre = Centres?.FirstOrDefault(p => p.CentreNumber == centreItemModel.CentreNumber);

                if (longTermCentre != null)
                {
                    longTermCentre.IsFavourite = !favoriteState;
                }

                CentreItemModel favouriteCentre =
                    FavouriteCentres?.FirstOrDefault(p => p.CentreNumber == centreItemModel.CentreNumber);

                if (favouriteCentre != null)
                {
                    favouriteCentre.IsFavourite = !favoriteState;
                }

                AnalyticsService.BookingLocationFavoriteTelemetry(!favoriteState, centreItemModel.Name, centreItemModel.CentreNumber);

                // After a successful removal any visible warning toasts are hidden, such as the
                // "added as favourite" notice.
                if (favoriteState)
                {
                    await ToastService.HideAllWarningErrorMessages();
                }
            }

            HideLoader();
        }

        private async Task OnOpenSearchLocationCommandHandlerAsync()
        {
            await NavigationService.SelectTab(null, TabIndex.MakeBooking);
        }

        private async Task OnOrderServicesCommandAsync()
        {
            await NavigationService.NavigateAsync<OrderServicesViewModel>();
        }

        /// <summary>
        /// Records the banner telemetry with the user's country, home location and customer type
        /// before opening the business-savings page with empty parameters.
        /// </summary>
        private async Task OnBusinessSavingsCommandAsync()
        {
            AnalyticsService.BusinessSavingsBanner(UserContext.CountryIsoCode, UserContext.HomeLocation, UserContext.CustomerTypeId);
            await NavigationService.NavigateAsync<BusinessSavingsPageViewModel>(new NavigationParameters());
        }
    }
}
