/*
 * Drives the bookings list page: it pages short-stay bookings from the booking service, ten at a
 * time, and lets the user narrow them by country, centre, booker, dates and cancellation, and
 * change their order. Navigation first seeds FilterState and the sort options. OnNavigatedToAsync
 * then calls ReloadData, which restarts at page one, and ExecuteLoadMoreCommand appends the later
 * pages. On the first search, and again after a pull-to-refresh, SearchBookings also reloads the
 * booking summaries, contacts and countries that the filter folders are built from. Bookers are
 * paged with two separate cursors, one for plain browsing and one for a name search.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;

using Abstractions.Application;
using Abstractions.Contracts.RemoteServices;
using Abstractions.Data;
using Common.Abstractions;
using Common.Extensions;
using Common.Utils;
using Common.ViewModels;
using Domain.Mappers;
using Extensions.Extensions;
using Managers;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Permissions;
using Rg.Plugins.Popup.Extensions;
using Filters.Sort;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using ManageBookingsFilter;
using Navigation;
using NLog;
using SortDirection = GalroNex.Pantheon.Core.ViewModels.Filters.Sort.SortDirection;

public sealed class ManageBookingsPageViewModel : BaseListViewModel<BookingItemModel>
{
    /// <summary>
    /// Number of contacts asked for on each page, both when browsing bookers and when searching
    /// them by name.
    /// </summary>
    private const int ContactPageSize = 30;
    /// <summary>
    /// Separator used to join several centre numbers, country codes or booker ids into one request
    /// field, e.g. centres 101 and 205 become "101;205".
    /// </summary>
    private const string SEMICOLON = ";";
    private const string ORDER_BY = nameof(ORDER_BY);
    private const string CENTRE = StringResources.NavigationParameterCentre;
    private const string BOOKINGS_TYPE = StringResources.NavigationParameterManageBookingsType;
    private const string BOOKING_ID = NavigationParameter.BookingId;
    /// <summary>
    /// Number of bookings requested on each page of the list.
    /// </summary>
    private readonly int perPage = 10;
    private readonly IContactRemoteService _contactService;
    private readonly IBookingRemoteService _service;
    private readonly ICountriesRemoteService _countryService;
    private readonly IMakeBookingCoordinator _makeBookingCoordinator;

    private bool _isAdmin;
    /// <summary>
    /// False until the summaries, contacts and countries have been loaded. SearchBookings loads
    /// them only while this is false, and a pull-to-refresh clears it to force a reload.
    /// </summary>
    private bool _hasAccountsData;
    /// <summary>
    /// Set once a filter has been applied. NoResultsText then suggests revising the filters instead
    /// of saying no bookings exist yet.
    /// </summary>
    private bool _hasBookingsData;
    private bool _initialLoadCompleted;

    private bool _canDownloadBookingsUtilisationReport;

    /// <summary>
    /// Page count of the current result set. SearchBookings records it only on a first-page load.
    /// </summary>
    private int _totalPages;
    /// <summary>
    /// The next bookings page to request, not the last one received. SearchBookings sets it to the
    /// returned page plus one.
    /// </summary>
    private int _pageNumber = 1;
    private BookingFilterState _filterState;
    /// <summary>
    /// Contacts loaded so far for the booker filter. LoadContacts replaces it, and
    /// LoadMoreContactsForFilter appends to it.
    /// </summary>
    private List<Contact> _allAccounts = new();
    /// <summary>
    /// Paging cursor for browsing contacts without a name, so the next browse request asks for this
    /// page plus one.
    /// </summary>
    private int _contactPageNumber;
    private int _contactTotalPages;

    /// <summary>
    /// Paging cursor for the contact name search. It is kept apart from the browse cursor and
    /// returns to 0 whenever a new name is searched.
    /// </summary>
    private int _accountPageNumber = 0;
    /// <summary>
    /// The last non-blank name searched, reused when a search call arrives with a blank name.
    /// </summary>
    private string _contactName;

    public ManageBookingsPageViewModel(
        IBaseService baseService, 
        IBookingRemoteService bookingRemoteService,
        ICountriesRemoteService countriesRemoteService,
        IContactRemoteService contactRemoteService, 
        IMakeBookingCoordinator makeBookingCoordinator) : base(baseService, null)
    {
        _service = bookingRemoteService;
        _countryService = countriesRemoteService;
        _contactService = contactRemoteService;
        _makeBookingCoordinator = makeBookingCoordinator;
        CountriesFilter = new List<CountryFilter>();
        ContactsFilter = new ObservableRangeCollection<ContactFilter>();
        // The state has to exist before IsAdmin is set below, because the IsAdmin setter writes
        // into FilterState.
        FilterState = new BookingFilterState()
        {
            UserContextContact = new ContactFilter()
            {
                ContactId = UserContext.ContactId,
                PersonalName = UserContext.PersonalName
            }
        };
        FilterOptions = new List<BookingSummary>();
        OpenMakeBookingPageCommand = new CustomAsyncCommand(NavigateToMakeBooking);
        SelectBookingCommand = new CustomAsyncCommand<BookingItemModel>(ExecuteTapBookingCommand);
        CreateReportCommand = new CustomAsyncCommand(ExecuteDownloadBookingsUtilisationReport, CanExecuteDownloadBookingsUtilisationReport);
        // Both flags come from the user's permissions. Setting IsAdmin to false also limits the
        // filter to the current user's bookings.
        CanDownloadBookingsUtilisationReport = UserContext.HasAnyPermission(Models.Security.SecurityPermissions.DownloadBookingsUtilisationReport);
        IsAdmin = UserContext.HasPermission(Models.Security.SecurityPermissions.AccessAdministrationSectionInApp);
    }
    public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand OpenMakeBookingPageCommand { get; }
    public CustomAsyncCommand<BookingItemModel> SelectBookingCommand { get; }
    public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand CreateReportCommand { get; }
    /// <summary>
    /// Booking summaries loaded by LoadAllBookingStatuses. The centre options and the country
    /// options are both derived from them.
    /// </summary>
    public List<BookingSummary> FilterOptions { get; set; }

    /// <summary>
    /// This is actually an IEnumerable<CountryFilter>, which is used in the UI control.
    /// </summary>
    public IEnumerable<CountryFilter> CountriesFilter { get; set; }

    /// <summary>
    /// Reads through to the current FilterState, so whatever replaces FilterState or edits its
    /// centres must raise a change for this property.
    /// </summary>
    public List<CentreFilter> CentresFilter => FilterState.Centres;

    /// <summary>
    /// This is actually an ObservableCollection<ContactFilter>, which is used in the UI control.
    /// </summary>
    public ObservableRangeCollection<ContactFilter> ContactsFilter { get; set; }

    public BookingFilterState FilterState
    {
        get => _filterState;
        set
        {
            // CentresFilter and FiltersCount are read from the state, so a new state must notify
            // them as well.
            SetProperty(ref _filterState, value);
            OnPropertyChanged(nameof(CentresFilter));
            OnPropertyChanged(nameof(FiltersCount));
        }
    }

    public bool IsAdmin
    {
        get => _isAdmin;
        set
        {
            SetProperty(ref _isAdmin, value);

            // If _isAdmin is false, we will always show only the bookings of the current user.
            if (!_isAdmin)
            {
                FilterState.ShowOnlyMyBookings = true;
                FilterState.Contacts.Add(new ContactFilter()
                {
                    ContactId = UserContext.ContactId,
                    PersonalName = UserContext.PersonalName
                });
            }
        }
    }

    public int FiltersCount => FilterState.FiltersApplied;

    public bool InitialLoadComplete
    {
        get => _initialLoadCompleted;
        set => SetProperty(ref _initialLoadCompleted, value);
    }

    /// <summary>
    /// The "revise your filters" text is shown only when at least one filter counts and a filter
    /// has been applied. Otherwise the empty-list text says no bookings exist yet.
    /// </summary>
    public string NoResultsText => FiltersCount > 0 && _hasBookingsData
        ? Translator["I can't find any bookings. <br /> It would be good to revise your filters above!"]
        : Translator["Looks like you haven't created any bookings yet for your ehiq to view, so this is empty for now."];

    /// <summary>
    /// The full-screen loader is used only for a load that is not a pull-to-refresh, before the
    /// first results arrive.
    /// </summary>
    public bool ShowFullScreenProgress => IsRefreshing == false && !InitialLoadComplete;

    public bool ShowLoadingIcon => IsRefreshing == false && IsBusy == true;

    public bool CanDownloadBookingsUtilisationReport
    {
        get => _canDownloadBookingsUtilisationReport;
        set => SetProperty(ref _canDownloadBookingsUtilisationReport, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        // The page shows the bookings of the future by default. A centre passed in is added as a
        // preselected centre filter.
        ShowLoader(false);
        await base.InitializeAwareAsync(navigationParameters);

        ManageBookingsType bookingType = ManageBookingsType.ShowFutureBookings;
        if (navigationParameters.TryGetValue<Centre>(CENTRE, out var centre) && centre is not null)
        {
            FilterState.Centres.Add(new CentreFilter
            {
                CentreNumber = centre.CentreNumber,
                CentreName = centre.Name,
                CountryIsoCode = centre.Address.CountryIsoCode
            });
            OnPropertyChanged(nameof(CentresFilter));
        }

        if (navigationParameters.TryGetValue<string>(BOOKINGS_TYPE, out var type))
            bookingType = Enum.Parse<ManageBookingsType>(type);

        if (bookingType == ManageBookingsType.ShowPastBookings)
        {
            // Past bookings cover the last six months up to today. Future bookings start today and
            // have no end date.
            FilterState.From = DateTime.Today.AddMonths(-6);
            FilterState.To = DateTime.Today;
            OnPropertyChanged(nameof(CentresFilter));
        }
        else if (bookingType == ManageBookingsType.ShowFutureBookings)
        {
            FilterState.From = DateTime.Today;
            FilterState.To = null;
            OnPropertyChanged(nameof(CentresFilter));
        }

        OnPropertyChanged(nameof(FiltersCount));
        // Builds the sort choices, so the default order depends on which list was asked for.
        Type(bookingType);
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        // Coming back from a details page keeps the loaded list and its position, without a
        // reload.
        if (navigationParameters.NavigationMode != NavigationMode.Back)
        {
            await ReloadData(cancellationToken);
        }

        HideLoader(false);
    }

    protected override FilterConfig ResetFilter(bool clearState = false)
    {
        // With clearState the filter starts again from only the current user's contact. Otherwise
        // the folders reflect the state in use.
        var bookingFilterState = clearState
            ? new BookingFilterState()
            {
                UserContextContact = new ContactFilter()
                {
                    ContactId = UserContext.ContactId,
                    PersonalName = UserContext.PersonalName
                }
            }
            : FilterState;

        return new FilterConfig(bookingFilterState)
        {
            Folders = GetFilterFolders(bookingFilterState),
            Reducer = ManageBookingsFilterReducer.Reduce,
            ApplyFilterCommand = ApplyFilterCommand,
            ResetFilter = ResetFilter
        };
    }

    /// <summary>
    /// Both choices sort by arrival date. Descending puts the latest arrivals first and is used for
    /// past bookings, while ascending puts the earliest first for future bookings. Admins also get
    /// A to Z and Z to A choices on the lead booker's name.
    /// </summary>
    private void Type(ManageBookingsType bookingsType)
    {
        var currentSort = new SortModel(new SortCriteria()
        {
            Title = Translator["Current Check-In Dates First"],
            Value = nameof(BookingModel.ArrivalDate).ToCamelCase()
        }, SortDirection.Descending);

        var historySort = new SortModel(new SortCriteria()
        {
            Title = Translator["Current Check-In Dates First"],
            Value = nameof(BookingModel.ArrivalDate).ToCamelCase()
        }, SortDirection.Ascending);

        SortModels = new List<SortModel>()
        {
            historySort,
            currentSort,
        };

        if (IsAdmin)
        {
            SortModels.Add(new SortModel(new SortCriteria()
            {
                Title = Translator["Lead Name A To Z"],
                Value = "bookerContact.Name"
            }, SortDirection.Ascending));
            SortModels.Add(new SortModel(new SortCriteria()
            {
                Title = Translator["Lead Name Z To A"],
                Value = "bookerContact.Name"
            }, SortDirection.Descending));
        }

        SortModel = bookingsType == ManageBookingsType.ShowPastBookings ? currentSort : historySort;
    }

    /// <summary>
    /// The sort picked in the sort popup (already set as SortModel) applies at once: the list is reloaded in its order.
    /// </summary>
    public override Task ExecuteApplySortCommand(SortModel sortModel) => ReloadData();

    /// <summary>
    /// IsRefreshDataInProcess keeps a second refresh from starting while one runs. The finally
    /// block clears it and the refresh indicator even when loading fails.
    /// </summary>
    public override async Task ExecuteRefreshCommand()
    {
        if (IsRefreshDataInProcess)
            return;

        try
        {
            IsRefreshDataInProcess = true;

            // Clearing this makes the next SearchBookings reload the summaries, contacts and
            // countries together with the bookings.
            _hasAccountsData = false;

            OnPropertyChanged(nameof(ShowFullScreenProgress));

            await ReloadData();
        }
        finally
        {
            IsRefreshDataInProcess = false;
            IsRefreshing = false;
            OnPropertyChanged(nameof(ShowFullScreenProgress));
        }
    }

    private List<FilterFolder> GetFilterFolders(BookingFilterState bookingFilterState)
    {
        // The centre options come from the booking summaries, so only centres that have bookings
        // are offered. The comparer drops repeated centres.
        var bookingIsoCodes = FilterOptions.Select(x => new CentreFilter
        {
            CentreNumber = x.CentreNumber,
            CentreName = x.CentreName,
            CountryIsoCode = x.CountryIsoCode
        }).Distinct(new Home.Utils.CentreFilterComparer());
        if (IsAdmin)
        {
            // Admins get sorted options, a booker folder with load-more and name-search callbacks,
            // and the "my bookings" toggle. Non-admins are always limited to their own bookings,
            // so those two folders are left out.
            return new List<FilterFolder>()
            {
                ManageBookingsFilter.ManageBookingsFilterFolders.CountriesFilter(Translator["Filter by Country"], CountriesFilter?.OrderBy(m => m.CountryName)),
                ManageBookingsFilter.ManageBookingsFilterFolders.CentresFilter(Translator["Filter by Centre"], bookingIsoCodes.OrderBy(m => m.CentreName)),
                ManageBookingsFilter.ManageBookingsFilterFolders.BookersFilter(Translator["Filter by Booker"], ContactsFilter?.OrderBy(m => m.PersonalName.ToString(PersonalNameFormat.LastFirstMiddleSalutation, Translator.CurrentCultureInfo)), LoadMoreContactsForFilter, SearchContactsForFilter),
                ManageBookingsFilter.ManageBookingsFilterFolders.DateRangeFilter(Translator["Filter by Dates"]),
                ManageBookingsFilter.ManageBookingsFilterFolders.ShowCanceledFilter(Translator["Filter out Cancelled Bookings"], bookingFilterState.ShowCanceled),
                ManageBookingsFilter.ManageBookingsFilterFolders.OnlyMyBookingsFilter(Translator["Filter by my bookings"], bookingFilterState.ShowOnlyMyBookings),
            };
        }

        return new List<FilterFolder>()
        {
            ManageBookingsFilter.ManageBookingsFilterFolders.CountriesFilter(Translator["Filter by Country"], CountriesFilter),
            ManageBookingsFilter.ManageBookingsFilterFolders.CentresFilter(Translator["Filter by Centre"], bookingIsoCodes),
            ManageBookingsFilter.ManageBookingsFilterFolders.DateRangeFilter(Translator["Filter by Dates"]),
            ManageBookingsFilter.ManageBookingsFilterFolders.ShowCanceledFilter(Translator["Filter out Cancelled Bookings"], bookingFilterState.ShowCanceled),
        };
    }

    /// <summary>
    /// Filter bookings by selected values
    /// </summary>
    /// <param name="filterState"></param>
    /// <returns></returns>
    public override async Task ExecuteApplyFilterCommand(FilterState filterState)
    {
        _hasBookingsData = true;

        // A state that is not a BookingFilterState is replaced by an empty one instead of being
        // kept.
        FilterState = filterState as BookingFilterState ?? new BookingFilterState();

        // If we have a selection of countries, remove any centres which don't match.
        if (FilterState.Countries.Count > 0)
        {
            // Countries prune centres first, and then the remaining centres prune countries. For
            // example, countries GBR and FRA with a single GBR centre end up as GBR with that
            // centre, because no centre is left for FRA.
            FilterState.Centres.RemoveAll(m => !FilterState.Countries.Select(m => m.CountryIsoCode).Contains(m.CountryIsoCode));
            OnPropertyChanged(nameof(CentresFilter));
        }

        // if we have selection of Centres, remove any countries which don't match.
        if (FilterState.Centres.Count > 0)
        {
            FilterState.Countries.RemoveAll(m => !FilterState.Centres.Select(m => m.CountryIsoCode).Contains(m.CountryIsoCode));
            OnPropertyChanged(nameof(CentresFilter));
        }

        OnPropertyChanged(nameof(FiltersCount));
        OnPropertyChanged(nameof(NoResultsText));

        await ReloadData();
    }

    private async Task<IEnumerable<FilterItem>> LoadMoreContactsForFilter(FilterState filterState)
    {
        var bookingFilterState = filterState as BookingFilterState;
        if (bookingFilterState is null)
        {
            return null;
        }

        // Returns null when the first contact load has not happened yet (both counters are 0) or
        // when the last page has already been fetched.
        if (_contactPageNumber >= _contactTotalPages)
        {
            return null;
        }

        var request = CreateContactSearchRequest();
        var response = await _contactService.GetPagedAccountContacts(request);
        if (response.IsSuccessful)
        {
            var receivedContacts = response.Data is not null ? response.Data.Results.ToList() : new List<Contact>();
            // The received page becomes the new browse cursor. A missing payload sets it to 0.
            _contactPageNumber = response.Data?.Page ?? 0;

            // The new contacts are added to the cached list and to the bound collection, so later
            // folders built by GetFilterFolders include them.
            _allAccounts.AddRange(receivedContacts);
            var contactFilters = receivedContacts.Select(m => new ContactFilter
            {
                ContactId = m.ContactId,
                PersonalName = m.PersonalName
            });
            ContactsFilter.AddRange(receivedContacts.Select(m => new ContactFilter
            {
                ContactId = m.ContactId,
                PersonalName = m.PersonalName
            }));

            // Each item is shown as selected if its contact is already in the filter state being
            // edited.
            return contactFilters.Select(m => new FilterItem
            {
                Title = m.PersonalName.ToString(PersonalNameFormat.LastFirstMiddleSalutation, Translator.CurrentCultureInfo),
                Item = m,
                IsSelected = bookingFilterState.Contacts.Select(m => m.ContactId).Contains(m.ContactId),
            });
        }

        return null;
    }

    /// <summary>
    /// Filter contacts for contact search result
    /// </summary>
    /// <param name="filterState"></param>
    /// <returns></returns>
    private async Task<IEnumerable<FilterItem>> SearchContactsForFilter(string contactName,
            FilterState filterState)
    {
        var bookingFilterState = filterState as BookingFilterState;
        if (bookingFilterState is null)
        {
            return null;
        }

        // A non-blank name starts a new search at page one. A blank name continues paging the
        // previous search with the saved name and cursor.
        if (!string.IsNullOrWhiteSpace(contactName))
        {
            _accountPageNumber = 0;
            _contactName = contactName;
        }

        var request = CreateContactSearchRequest(_contactName);
        var response = await _contactService.GetPagedAccountContacts(request);
        if (response.IsSuccessful)
        {
            // The search results are returned only to the filter UI. Unlike
            // LoadMoreContactsForFilter, nothing is added to ContactsFilter or _allAccounts.
            _accountPageNumber = response.Data?.Page ?? 0;

            var contactFilters = response.Data?.Results?.Select(m => new ContactFilter
            {
                ContactId = m.ContactId,
                PersonalName = m.PersonalName
            });

            return contactFilters.Select(m => new FilterItem
            {
                Title = m.PersonalName.ToString(PersonalNameFormat.LastFirstMiddleSalutation, Translator.CurrentCultureInfo),
                Item = m,
                IsSelected = bookingFilterState.Contacts.Select(m => m.ContactId).Contains(m.ContactId),
            });
        }

        return null;
    }

    public override async Task ExecuteLoadMoreCommand()
    {
        try
        {
            if (IsBusy || IsRefreshing)
            {
                return;
            }

            // _pageNumber is already the next page to fetch, so a value beyond _totalPages means
            // every page has been loaded.
            if (InitialLoadComplete && _pageNumber > _totalPages)
            {
                return;
            }

            var response = await SearchBookings();

            if (response is not null)
            {
                // Items is bound to the UI, so it is changed on the main thread.
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    Items.AddRange(response.ToList().ToBookingItemViewModels());
                    InitialLoadComplete = true;
                    // For example, with 3 pages, loading page 3 sets _pageNumber to 4, and
                    // load-more is then turned off.
                    CanLoadMore = _pageNumber <= _totalPages;
                });
            }
        }
        catch (Exception ex)
        {
            await HandleException(ex);
        }
    }

    /// <summary>
    /// Call to refresh the bookings
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    protected override async Task ReloadData(CancellationToken cancellationToken = default)
    {
        try
        {
            // Going back to page one with the initial load marked incomplete makes SearchBookings
            // record the page count again and show the full-screen loader.
            _pageNumber = 1;
            InitialLoadComplete = false;

            if (IsBusy)
                return;

            var response = await SearchBookings(cancellationToken);

            if (response is not null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // The replace is skipped only when the old list and the new results are both
                    // empty.
                    if (Items.Any() || response.Any())
                    {
                        Items.ReplaceRange(response.ToBookingItemViewModels());
                    }

                    InitialLoadComplete = true;
                    CanLoadMore = _pageNumber <= _totalPages;
                });
            }
        }
        catch (Exception ex)
        {
            await HandleException(ex);
        }
    }

    private async Task<IEnumerable<BookingModel>> SearchBookings(CancellationToken cancellationToken = default)
    {
        ResponseData<PagedList<BookingModel>> pagedBookingsResponse = null;
        var requests = new List<Func<Task<ResponseData>>>();

        // Statuses, contacts and countries are loaded one after another because LoadCountries
        // reads the FilterOptions that LoadAllBookingStatuses fills. Only the status response is
        // reported back for this step.
        if (!_hasAccountsData)
        {
            requests.Add(async () =>
            {
                var statusesResponse = await LoadAllBookingStatuses(cancellationToken);
                await LoadContacts(cancellationToken);
                await LoadCountries(cancellationToken);
                _hasAccountsData = true;
                return statusesResponse;
            });
        }

        requests.Add(async () => pagedBookingsResponse = await _service.GetPagedShortStayBookings(CreateSearchRequest(), cancellationToken));

        // The loader is shown only when ShowFullScreenProgress is true, so a pull-to-refresh keeps
        // its own indicator.
        await this.ProcessRequests(requests, showLoader: ShowFullScreenProgress);
        OnPropertyChanged(nameof(ShowFullScreenProgress));

        // On failure the initial load is marked complete, so the full-screen loader goes away, and
        // null tells the callers to leave Items as it is.
        if (pagedBookingsResponse is not { IsSuccessful: true })
        {
            InitialLoadComplete = true;
            return null;
        }

        // The page count is taken only from a first-page load. Load-more pages keep the count
        // recorded then.
        if (!InitialLoadComplete)
        {
            _totalPages = pagedBookingsResponse.Data?.TotalPages ?? 0;
        }

        // Stores the page after the one received, e.g. page 2 returned gives 3. A missing payload
        // makes the sum null, which gives 0.
        _pageNumber = pagedBookingsResponse.Data?.Page + 1 ?? 0;

        return pagedBookingsResponse.Data is null ? new List<BookingModel>() : pagedBookingsResponse.Data.Results;
    }

    private async Task<ResponseData> LoadCountries(CancellationToken cancellationToken)
    {
        var response = await ProcessRequest(() => _countryService.GetCountries(cancellationToken), null, true, false);

        OnPropertyChanged(nameof(ShowFullScreenProgress));

        if (!response.IsSuccessful)
        {
            return response;
        }

        // Only countries that appear in the booking summaries are offered. Each three-letter ISO
        // code is matched to a country name, and a code with no match gets a null name.
        var isoCodes = FilterOptions
            .Select(m => m.CountryIsoCode)
            .Where(m => m is not null)
            .Distinct();

        var countries = isoCodes.Select(isoCode =>
        {
            var country = response.Data.FirstOrDefault(m => m.IsoCodeThreeLetter == isoCode);
            return new CountryFilter
            {
                CountryIsoCode = isoCode,
                CountryName = country?.Name
            };
        });

        // The sequence is not stored as a list, so the name lookup runs again each time the
        // countries are enumerated.
        CountriesFilter = countries.Distinct(new Home.Utils.CountryFilterComparer());

        return response;
    }

    private async Task NavigateToMakeBooking()
    {
        // Opens the booking flow with no preselected data.
        await _makeBookingCoordinator.NavigateToMakeBooking(null);
    }

    private async Task ExecuteTapBookingCommand(BookingItemModel booking)
    {
        // Only the booking id is passed, and the details page works from that id.
        var parameters = new NavigationParameters
        {
            [BOOKING_ID] = booking.Id
        };

        await this.NavigationService.NavigateAsync<Search.Booking.BookingDetailsPageViewModel>(parameters);
    }

    private async Task ExecuteDownloadBookingsUtilisationReport()
    {
        await this.NavigationService.NavigateAsync<BookingsUtilisationReportPageViewModel>();
    }

    /// <summary>
    /// Lets the report command run only for users who hold the report permission.
    /// </summary>
    private bool CanExecuteDownloadBookingsUtilisationReport() => CanDownloadBookingsUtilisationReport;

    private async Task<ResponseData> LoadAllBookingStatuses(CancellationToken cancellationToken)
    {
        // Summaries go back five years from today. They are limited to the current user when the
        // filter shows only their bookings.
        var response = await ProcessRequest(() => _service.GetBookingSummary(new BookingSummaryRequest()
        {
            StartDate = DateTime.Today.AddYears(-5),
            ContactId = FilterState.ShowOnlyMyBookings ? UserContext.ContactId : null
        }, cancellationToken), null, true, false);

        OnPropertyChanged(nameof(ShowFullScreenProgress));

        if (response.IsSuccessful)
        {
            // On failure the previous FilterOptions are kept.
            FilterOptions = response.Data.ToList();
        }

        return response;
    }

    private async Task<ResponseData> LoadContacts(CancellationToken cancellationToken)
    {
        // Requests the page after the browse cursor, which is page one on the first load.
        var request = CreateContactSearchRequest();
        var response = await _contactService.GetPagedAccountContacts(request, cancellationToken);

        if (response.IsSuccessful && response.Data is not null)
        {
            _allAccounts = response.Data.Results.ToList();
            _contactPageNumber = response.Data.Page;
            _contactTotalPages = response.Data.TotalPages;
        }
        else
        {
            // On failure the booker list is emptied but the paging counters keep their old values.
            _allAccounts = new List<Contact>();
        }

        // The collection is rebuilt from scratch, so contacts added earlier through load-more are
        // dropped.
        ContactsFilter = _allAccounts.Select(m => new ContactFilter()
        {
            ContactId = m.ContactId,
            PersonalName = m.PersonalName
        }).ToObservableRangeCollection();

        return response;
    }

    private BookingSearchRequest CreateSearchRequest()
    {
        // An empty list of centres, countries or bookers becomes null, so the request does not
        // filter on that field.
        var centreNumbersArray = FilterState.Centres.Count == 0 ? null : FilterState.Centres.Select(m => m.CentreNumber).ToArray();

        return new BookingSearchRequest
        {
            OrderBy = $"{ SortModel.SortCriteria.Value } { ORDER_BY } { SortModel.SortDirection.Value }",
            Page = _pageNumber,
            PageSize = perPage,
            CentreNumber = centreNumbersArray.IsNullOrEmpty() ? null : string.Join(SEMICOLON, centreNumbersArray),
            CountryIsoCode = FilterState.Countries.IsNullOrEmpty() ? null : string.Join(SEMICOLON, FilterState.Countries.Select(m => m.CountryIsoCode)),
            BookerId = FilterState.Contacts.IsNullOrEmpty() ? null : string.Join(SEMICOLON, FilterState.Contacts.Select(m => m.ContactId)),
            IncludeCancelled = FilterState.ShowCanceled,
            StartDate = FilterState.From,
            EndDate = FilterState.To,
            DateTimeKind = BookingDateTimeKind.Local
        };
    }

    private ContactSearchRequest CreateContactSearchRequest(string contactName = null)
    {
        // A name search pages with its own cursor. Without a name the browse cursor is used.
        // Either way the next page is requested, at ContactPageSize contacts per page.
        if (!string.IsNullOrWhiteSpace(contactName))
        {
            return new ContactSearchRequest()
            {
                ContactName = contactName,
                PageSize = ContactPageSize,
                Page = _accountPageNumber + 1
            };
        }

        return new ContactSearchRequest()
        {
            PageSize = ContactPageSize,
            Page = _contactPageNumber + 1
        };
    }
}
