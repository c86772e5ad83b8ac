/*
 * Shows a paged, searchable, filterable and sortable list of call logs for one call-answering
 * configuration, and can export that list as a report. Navigation supplies the centre number, the
 * configurations and the current one. LoadCallLogs then builds each request from FilterState, the
 * search text, SortModel and the page counter, and either replaces or extends Items. Typed
 * searches wait one second before reloading, and filter actions run through a reducer that
 * refetches contacts when the time range changes. Choosing a configuration rebuilds the sort
 * options, because premium and other configuration types sort on different fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.Sort;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog.CallLogsFilter;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.CallLog;
using GalroNex.Pantheon.Models.Models.Accounts.CallLog.CallLogsFilter;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog
{
    using CallLog = GalroNex.Pantheon.Models.Models.Accounts.CallLog.CallLog;

    /// <summary>
    /// Items holds every call log loaded so far; load-more requests append to it until the page
    /// counter passes the total page count reported by the server.
    /// </summary>
    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
    public class CallAnsweringReportPageViewModel : BaseListViewModel<Pantheon.Models.Models.Accounts.CallLog.CallLog>
    {
        /// <summary>
        /// Compared with SelectedCcaConfiguration.ServiceConfigurationType; the result picks the
        /// search placeholder and the sort options, and is passed on to the details page.
        /// </summary>
        private const string SERVICE_CONFIGURATION_PREMIUM_TYPE = "Premium";
        /// <summary>
        /// Sent as SortBy; caller name and company are sort options only for premium
        /// configurations, and phone number only for the others.
        /// </summary>
        private const string SORT_CALLER_NAME = "callerName";
        private const string SORT_CALLER_COMPANY = "callerCompany";
        private const string SORT_CALLER_PHONE_NUMBER = "callerPhoneNumber";

        #region Properties

        /// <summary>
        /// Set once in the constructor from the user's permissions and combined with _totalCount to
        /// decide whether the count and download controls show.
        /// </summary>
        private bool _canDownloadExportedCallLogs;
        private readonly IServiceSettingsRemoteService _serviceSettingsRemoteService;
        private readonly IDownloadsManager _downloadsManager;
        private readonly IInputModeService _inputModeService;
        private readonly ICallLogManager _callLogManager;
        private readonly IDeviceInfo _deviceInfo;

        public AsyncCommand<CallLog> OpenCallLogDetailsCommand { get; set; }
        public IAsyncCommand SelectCcaConfigurationCommand { get; }
        public IAsyncCommand<CallLogReportRequestReportFormat> DownloadCallLogsReportCommand { get; set; }
        /// <summary>
        /// Takes a bool focus flag and acts only on iOS.
        /// </summary>
        public ICommand FocusChangedCommand { get; }
        public Command<string> SearchCommand { get; }

        public IEnumerable<TimeRangeFilter> TimeRangeFilter { get; set; }

        /// <summary>
        /// Starts true and changes only on iOS, where it is switched off while the search field has
        /// focus.
        /// </summary>
        private bool _isCollectionViewScrollingEnabled = true;

        public bool IsCollectionViewScrollingEnabled
        {
            get => _isCollectionViewScrollingEnabled;
            set => SetProperty(ref _isCollectionViewScrollingEnabled, value);
        }

        public bool CanDownloadExportedCallLogs
        {
            get => _canDownloadExportedCallLogs;
            set => SetProperty(ref _canDownloadExportedCallLogs, value);
        }

        private IEnumerable<CcaConfiguration> _ccaConfigurations;
        public IEnumerable<CcaConfiguration> CcaConfigurations
        {
            get => _ccaConfigurations;
            set => SetProperty(ref _ccaConfigurations, value);
        }

        private CcaConfiguration _selectedCcaConfiguration;
        /// <summary>
        /// The setter also raises the premium flag and placeholder notifications and rebuilds the
        /// sort models, so the sort list always matches the configuration type; this happens even
        /// when the same value is assigned again.
        /// </summary>
        public CcaConfiguration SelectedCcaConfiguration
        {
            get => _selectedCcaConfiguration;
            set
            {
                SetProperty(ref _selectedCcaConfiguration, value);
                RaisePropertyChanged(nameof(IsPremiumServiceConfigurationType));
                RaisePropertyChanged(nameof(SearchPlaceholder));
                CreateSortModels();
            }
        }
        private int _centreNumber;
        public int CentreNumber
        {
            get => _centreNumber;
            set => SetProperty(ref _centreNumber, value);
        }

        /// <summary>
        /// Uses the singular text only when the total is exactly 1; for example a total of 7, or 0,
        /// uses CALLS_FOUND with ConsumerInput_Number set to "7" or "0".
        /// </summary>
        public string NumberOfCallLogs
        {
            get
            {
                return _totalCount == 1
                    ? StringExtensions.Interpolate(Translator["ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.CALL_FOUND"], new Dictionary<string, string>
                    {
                        {"ConsumerInput_Number", _totalCount.ToString()}
                    })
                    : StringExtensions.Interpolate(Translator["ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.CALLS_FOUND"], new Dictionary<string, string>
                    {
                        {"ConsumerInput_Number", _totalCount.ToString()}
                    });
            }
        }

        private CallLogsFilterState _filterState;
        public CallLogsFilterState FilterState
        {
            get { return _filterState; }
            set { SetProperty(ref _filterState, value); }
        }

        /// <summary>
        /// Next page to request: it starts at 1, goes back to 1 whenever Items is replaced, and
        /// becomes the returned page plus one after each successful load.
        /// </summary>
        private int _currentPage = 1;

        /// <summary>
        /// Pending delayed search and the source that cancels it; a new keystroke replaces both.
        /// </summary>
        private Task _debounceTask;
        private CancellationTokenSource _debounceTaskCancellationSource;
        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        /// <summary>
        /// Both come from the last successful response; _totalPages stops load-more and _totalCount
        /// drives the count text and the download visibility.
        /// </summary>
        private int _totalPages;
        private int _totalCount;
        /// <summary>
        /// One list instance is shared by the contact filter folder, the reduced filter state and
        /// LoadFilterOptions, which refills it in place rather than replacing it.
        /// </summary>
        private readonly List<ContactFilter> _filterContacts = new List<ContactFilter>();

        public bool IsPremiumServiceConfigurationType => SelectedCcaConfiguration?.ServiceConfigurationType == SERVICE_CONFIGURATION_PREMIUM_TYPE;

        public string SearchPlaceholder => IsPremiumServiceConfigurationType
            ? Translator["ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.SEARCH"]
            : Translator["ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.SEARCH_PHONE_PLACEHOLDER"];

        /// <summary>
        /// Builds a new state on each read, covering today from midnight to the last tick of the
        /// day (23:59:59.9999999).
        /// </summary>
        public CallLogsFilterState DefaultCallLogsFilterState => new CallLogsFilterState
        {
            TimeRange = TimeRange.Today,
            From = DateTime.Today.Date,
            To = DateTime.Today.Date.AddDays(1).AddTicks(-1)
        };

        /// <summary>
        /// A null or zero FiltersApplied together with empty search text counts as "nothing
        /// applied" and gives the generic message; otherwise the no-search-results message is
        /// shown.
        /// </summary>
        public string NoResultsText => (!(FilterState?.FiltersApplied > 0) && string.IsNullOrEmpty(_searchText))
            ? Translator["GENERAL.ERROR_MESSAGE.NO_RESULTS"]
            : Translator["GENERAL.ERROR_MESSAGE.NO_SEARCH_RESULTS"];

        public bool ShouldShowNumberOfCallLogsAndDownload => _totalCount > 0 && CanDownloadExportedCallLogs;
        
        /// <summary>
        /// Reads the field directly, so it depends on the constructor having assigned FilterState.
        /// </summary>
        public int FiltersCount => _filterState.FiltersApplied;

        #endregion

        #region Constructors

        public CallAnsweringReportPageViewModel(
            IBaseService baseService, 
            IServiceSettingsRemoteService serviceSettingsRemoteService, 
            IDownloadsManager downloadsManager, 
            IInputModeService inputModeService, 
            ICallLogManager callLogManager, 
            IDeviceInfo deviceInfo) : base(baseService)
        {
            _serviceSettingsRemoteService = serviceSettingsRemoteService;
            _downloadsManager = downloadsManager;
            _inputModeService = inputModeService;
            _callLogManager = callLogManager;
            _deviceInfo = deviceInfo;

            _callLogManager.Init(this);

            // Gives the list and the filters a today-only range before the first load.
            FilterState = DefaultCallLogsFilterState;
            OpenCallLogDetailsCommand = new AsyncCommand<CallLog>(ExecuteOpenCallLogDetailsCommand);
            SelectCcaConfigurationCommand = new AsyncCommand(ExecuteSelectCcaConfigurationCommand);
            DownloadCallLogsReportCommand = new AsyncCommand<CallLogReportRequestReportFormat>(ExecuteDownloadCallLogsReportCommand);
            SearchCommand = new Command<string>(ExecuteSearchCommand);
            FocusChangedCommand = new Command<bool>(ExecuteFocusChangedCommand);

            // Checked once here; later permission changes are not picked up while this instance
            // lives.
            CanDownloadExportedCallLogs = baseService.UserContext.HasAnyPermission("canDownloadExportedCallLogs");
        }

        #endregion

        #region Virtuals

        /// <summary>
        /// Each navigation parameter is applied only when present. Setting the configuration before
        /// loading rebuilds the sort models, so SortModel is non-null for the first request.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken = default)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.TryGetValue("CentreNumber", out int centreNumber))
            {
                CentreNumber = centreNumber;
            }

            if (navigationParameters.TryGetValue("CcaConfigurations", out IEnumerable<CcaConfiguration> configurations))
            {
                CcaConfigurations = configurations;
            }

            if (navigationParameters.TryGetValue("CurrentCcaConfiguration", out CcaConfiguration currentCcaConfiguration))
            {
                SelectedCcaConfiguration = currentCcaConfiguration;
            }

            // Coming back to this page keeps the loaded list and page counter instead of reloading
            // from page 1.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                await LoadCallLogs(cancellationToken: cancellationToken);
            }

            // Runs on every arrival, Back included; ResetFilter needs TimeRangeFilter to be
            // non-null.
            LoadTimeRangeOptions();
            
            // Pan mode is used while this page is shown; leaving restores resize mode.
            await _inputModeService.SetPanWindowSoftInputModeAdjust();
        }

        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await _inputModeService.SetResizeWindowSoftInputModeAdjust();
        }

        /// <summary>
        /// Reloads the list from page 1 and then refreshes the configurations, clearing
        /// IsRefreshing only after both finish.
        /// </summary>
        public override async Task ExecuteRefreshCommand()
        {
            await LoadCallLogs(isSearchOrFilterApplied: true);
            await LoadCcaConfigurations();

            IsRefreshing = false;
        }

        /// <summary>
        /// For example, with 3 total pages, loading page 3 sets _currentPage to 4, so further calls
        /// stop; pages are appended without the full-screen loader.
        /// </summary>
        public override async Task ExecuteLoadMoreCommand()
        {
            if (IsRefreshing)
                return;

            if (_currentPage > _totalPages)
                return;

            await LoadCallLogs(false);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The premium flag goes with the log so the details page can adapt to the configuration
        /// type.
        /// </summary>
        private async Task ExecuteOpenCallLogDetailsCommand(CallLog calllog)
        {
            var navigationParams = new NavigationParameters
            {
                { "CallLogItem", calllog },
                { "IsPremium", IsPremiumServiceConfigurationType }
            };

            await NavigationService.NavigateAsync<CallLogDetailsPageViewModel>(navigationParams);
        }

        /// <summary>
        /// The picker loads configurations only if none are held yet, shows each by its DdiNumber
        /// and preselects the current one. Confirming a choice switches the configuration and
        /// reloads the list from page 1.
        /// </summary>
        private async Task ExecuteSelectCcaConfigurationCommand()
        {
            var config = new PickerParameters
            {
                ItemsSourceFactory = async () =>
                {
                    if (CcaConfigurations == null)
                    {
                        await LoadCcaConfigurations();
                    }

                    return new ResponseData<System.Collections.IEnumerable>(CcaConfigurations, 200);
                },
                TitleSelector = item => ((CcaConfiguration)item).DdiNumber,
                SelectedItems = new List<CcaConfiguration>
                {
                    SelectedCcaConfiguration
                },
                DataSelectionConfirmed = new AsyncCommand<CcaConfiguration>(async item =>
                {
                    SelectedCcaConfiguration = item;
                    await LoadCallLogs(showLoader: true, ccaConfigurationChanged: true);
                })
            };

            var parameters = new NavigationParameters
            {
                { "PickerParameters", config },
                { "Title", Translator["ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.CALL_ANSWERING_NUMBER"] },
                { "IsSearchEnabled", false }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Uses the same configuration, date range, contact and trimmed search text as the list,
        /// but no sort. It needs a selected configuration and non-null From and To. An unsuccessful
        /// response ends the command without saving anything.
        /// </summary>
        private async Task ExecuteDownloadCallLogsReportCommand(CallLogReportRequestReportFormat reportFormat)
        {
            var request = new CallLogsReportRequest
            {
                SaleConfigurationId = SelectedCcaConfiguration.Id,
                ReportFormat = reportFormat,
                FromDate = FilterState.From.Value,
                ToDate = FilterState.To.Value,
                ContactFirstName = FilterState.SelectedContact?.FirstName,
                ContactLastName = FilterState.SelectedContact?.LastName,
                SearchText = _searchText?.Trim(),
                Language = Translator.CurrentCultureInfo.Name
            };
            
            var response = await ProcessRequest(() => _serviceSettingsRemoteService.GetCallLogsReport(request));

            if (!response.IsSuccessful)
            {
                return;
            }

            await _downloadsManager.SaveFile(response.Data);
        }

        /// <summary>
        /// Configurations without a DdiNumber get a numbered placeholder and are marked inactive.
        /// The counter advances only for those entries: with numbers "0123", "" and "", the second
        /// gets count 1 and the third count 2.
        /// </summary>
        private async Task LoadCcaConfigurations()
        {
            ShowLoader(false);

            var services = await ProcessRequest(() => _serviceSettingsRemoteService.GetCcaConfigurations(CentreNumber));

            var emptyPhoneIndex = 1;
            var phonePlaceholder = Translator["ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.PHONE_PLACEHOLDER"];
            
            // A failed, null or empty response keeps the previous list and selection.
            if (services?.Data != null && services.IsSuccessful && services.Data.Any())
            {
                services.Data.ForEach(f =>
                {
                    if (string.IsNullOrEmpty(f.DdiNumber))
                    {
                        f.DdiNumber = StringExtensions.Interpolate(phonePlaceholder,
                            new Dictionary<string, string>
                            {
                                {"ConsumerInput_Count", emptyPhoneIndex.ToString()}
                            });
                        f.IsActiveDdiNumber = false;
                        emptyPhoneIndex++;
                    }
                });

                CcaConfigurations = services.Data.ToList();
                // The selection is matched again by Id in the new list; if its Id is gone, the
                // selection becomes null.
                SelectedCcaConfiguration = CcaConfigurations.FirstOrDefault(x => x.Id == SelectedCcaConfiguration?.Id);
            }

            HideLoader(false);
        }

        /// <summary>
        /// Starts over with a new collection at page 1 on first load, on a configuration change or
        /// on a search or filter; otherwise it appends the next page. Filter contacts are refreshed
        /// before the list request so they match the same dates and search.
        /// </summary>
        private async Task LoadCallLogs(bool showLoader = true, bool ccaConfigurationChanged = false, bool isSearchOrFilterApplied = false, CancellationToken cancellationToken = default)
        {
            if (showLoader)
            {
                ShowLoader(false);
            }

            if (Items is null || ccaConfigurationChanged || isSearchOrFilterApplied)
            {
                Items = new Common.Extensions.ObservableRangeCollection<CallLog>();
                _currentPage = 1;
            }

            await LoadFilterOptions(FilterState, cancellationToken);

            // Pages hold 7 items; descending order is used only when the sort direction value
            // equals "desc".
            var searchCallLogsRequest = new SearchCallLogsRequest
            {
                SaleConfigurationId = SelectedCcaConfiguration?.Id,
                Page = _currentPage,
                PageSize = 7,
                FromDate = FilterState.From,
                ToDate = FilterState.To,
                ContactFirstName = FilterState.SelectedContact?.FirstName,
                ContactLastName = FilterState.SelectedContact?.LastName,
                SearchText = _searchText?.Trim(),
                SortBy = SortModel?.SortCriteria?.Value,
                SortDirection = SortModel?.SortDirection?.Value?.Equals("desc") == true
                    ? SortDirectionEnum.Descending
                    : SortDirectionEnum.Ascending
            };

            var response = await ProcessRequest(() => _serviceSettingsRemoteService.GetCallLogs(searchCallLogsRequest, cancellationToken));

            // The counters and notifications are updated before the results are added; on failure,
            // a collection reset above stays empty and the counters keep their old values.
            if (response?.Data != null && response.IsSuccessful)
            {
                _totalPages = response.Data.TotalPages;
                _currentPage = response.Data.Page + 1;
                _totalCount = response.Data.TotalCount;
                
                RaisePropertyChanged(nameof(NoResultsText));
                RaisePropertyChanged(nameof(NumberOfCallLogs));
                RaisePropertyChanged(nameof(ShouldShowNumberOfCallLogsAndDownload));

                Items.AddRange(response.Data.Results);
            }

            // The loader is hidden only if this call showed it.
            if (showLoader)
            {
                HideLoader(false);
            }
        }

        /// <summary>
        /// Repeating the current text does nothing. New text is stored at once, so requests and
        /// NoResultsText see it, while the reload itself waits for the debounce.
        /// </summary>
        private void ExecuteSearchCommand(string searchText)
        {
            if (searchText == _searchText)
                return;

            _searchText = searchText;

            // Cancels the pending wait so that only the last text typed within a second reaches
            // the server.
            if (_debounceTask != null)
            {
                _debounceTaskCancellationSource.Cancel();
                _debounceTaskCancellationSource.Dispose();
                _debounceTask = null;
            }

            DebounceSearch();
        }

        private void ExecuteFocusChangedCommand(bool isFocused)
        {
            if (_deviceInfo.Platform == DevicePlatform.iOS)
            {
                IsCollectionViewScrollingEnabled = !isFocused;
            }
        }

        /// <summary>
        /// Waits one second, then runs the load on the captured synchronization context, so Items
        /// is changed on the thread that started the search. The token stops the continuation if a
        /// newer search cancels it in time, and it is also passed into the load.
        /// </summary>
        private void DebounceSearch()
        {
            _debounceTaskCancellationSource = new CancellationTokenSource();

            _debounceTask = Task
                .Delay(1000)
                .ContinueWith(ExecuteDebounceTaskAsync, _debounceTaskCancellationSource.Token,
                    TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// The source is captured before awaiting. Afterwards it is disposed and the task cleared
        /// only if no newer search has replaced it, because a newer search has already cancelled
        /// and disposed this one.
        /// </summary>
        private async Task ExecuteDebounceTaskAsync(Task task)
        {
            var source = _debounceTaskCancellationSource;
            await LoadCallLogs(isSearchOrFilterApplied: true, cancellationToken: source.Token);
            if (source == _debounceTaskCancellationSource)
            {
                _debounceTaskCancellationSource?.Dispose();
                _debounceTask = null;
            }
        }
        #endregion

        #region Filter methods

        /// <summary>
        /// With clearState the folders start from the default today range; otherwise they start
        /// from the current state. The time-range folder needs LoadTimeRangeOptions to have run.
        /// </summary>
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            var state = clearState ? DefaultCallLogsFilterState : FilterState;

            var filterConfig = new FilterConfigBuilder(state)
                .WithFolder(CallLogsFilterFolders.Contact(Translator.Translate("ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.CONTACT"), _filterContacts))
                .WithFolder(CallLogsFilterFolders.TimeRange(Translator.Translate("ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.TIME_RANGE"), TimeRangeFilter.ToList()))
                .WithApplyCommand(ApplyFilterCommand)
                .WithResetFilter(ResetFilter)
                .WithAsyncReducer(ReduceFilters)
                .Build();

            return filterConfig;
        }

        /// <summary>
        /// Only a time-range action refetches contacts for the new dates and attaches the shared
        /// list to the reduced state; other actions return the reducer's result as is.
        /// </summary>
        private async Task<FilterState> ReduceFilters(FilterState oldState, FilterAction action)
        {
            var filterState = CallLogsFilterReducer.Reduce(oldState, action);

            if (action.Key == nameof(TimeRangeFilter))
            {
                await LoadFilterOptions(filterState);
                filterState.Contacts = _filterContacts;
            }

            return filterState;
        }

        /// <summary>
        /// A state of another type falls back to the default range; any applied filter reloads from
        /// page 1.
        /// </summary>
        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            FilterState = filterState as CallLogsFilterState ?? DefaultCallLogsFilterState;

            await LoadCallLogs(isSearchOrFilterApplied: true);
        }

        /// <summary>
        /// Without a selected configuration the shared contacts list is emptied. Otherwise it is
        /// refilled using the same page, search, dates and sort as the list request.
        /// </summary>
        private async Task LoadFilterOptions(CallLogsFilterState filterState, CancellationToken cancellationToken = default)
        {
            if (SelectedCcaConfiguration == null)
            {
                _filterContacts.Clear();
                return;
            }

            var sortDirection = SortModel?.SortDirection?.Value.Equals("desc") == true
                ? SortDirectionEnum.Descending
                : SortDirectionEnum.Ascending;

            var contacts = await _callLogManager.GetCallLogsContactsAsync(
                SelectedCcaConfiguration.Id,
                _currentPage,
                _searchText,
                filterState.From,
                filterState.To,
                SortModel?.SortCriteria?.Value,
                sortDirection);

            _filterContacts.Clear();
            _filterContacts.AddRange(contacts);

            // A selected contact whose ContactId is not among filterState.Contacts is cleared, so
            // a contact taken from an older range is not sent.
            if (filterState.SelectedContact?.ContactId != null &&
                !filterState.Contacts.Select(x => x.ContactId).Contains(filterState.SelectedContact.ContactId))
            {
                filterState.SelectedContact = null;
            }

            // Lets the filter badge update after the selected contact may have been cleared.
            RaisePropertyChanged(nameof(FiltersCount));
        }

        /// <summary>
        /// Each option's Id is the TimeRange enum name, and its label is translated.
        /// </summary>
        private void LoadTimeRangeOptions()
        {
            TimeRangeFilter = new List<TimeRangeFilter>
            {
                new TimeRangeFilter
                {
                    Id = TimeRange.Today.ToString(),
                    TimeRange = Translator.Translate("ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.TODAY")
                },
                new TimeRangeFilter
                {
                    Id = TimeRange.ThisWeek.ToString(),
                    TimeRange = Translator.Translate("ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.THIS_WEEK")
                },
                new TimeRangeFilter
                {
                    Id = TimeRange.ThisMonth.ToString(),
                    TimeRange = Translator.Translate("ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.THIS_MONTH")
                },
                new TimeRangeFilter
                {
                    Id = TimeRange.LastMonth.ToString(),
                    TimeRange = Translator.Translate("ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.LAST_MONTH")
                }
            };
        }

        #endregion

        /// <summary>
        /// Always starts again from page 1 with a new collection.
        /// </summary>
        protected override async Task ReloadData(CancellationToken cancellationToken = default) =>
             await LoadCallLogs(isSearchOrFilterApplied: true);

        #region Sort

        /// <summary>
        /// Builds eight candidate models. Premium configurations get date, caller name and company
        /// in both directions; others get date and phone number. The date sort uses the camel-cased
        /// name of StartDate.
        /// </summary>
        private void CreateSortModels()
        {
            var sortDateAscending = new SortModel(new SortCriteria
            {
                Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.DATE_AND_TIME"),
                Value = nameof(CallLog.StartDate).ToCamelCase(),
            }, SortDirection.Ascending);

            var sortDateDescending = new SortModel(new SortCriteria
            {
                Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.DATE_AND_TIME"),
                Value = nameof(CallLog.StartDate).ToCamelCase(),
            }, SortDirection.Descending);

            var sortCompanyAscending = new SortModel(new SortCriteria
                {
                    Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.COMPANY"), Value = SORT_CALLER_COMPANY
                },
                SortDirection.Ascending);

            var sortCompanyDescending = new SortModel(new SortCriteria
                {
                    Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.COMPANY"), Value = SORT_CALLER_COMPANY
                },
                SortDirection.Descending);

            var sortCallerAscending = new SortModel(new SortCriteria
                {
                    Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.CALLER_NAME"), Value = SORT_CALLER_NAME
                },
                SortDirection.Ascending);

            var sortCallerDescending = new SortModel(new SortCriteria
                {
                    Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.CALLER_NAME"), Value = SORT_CALLER_NAME
                },
                SortDirection.Descending);

            var sortNumberAscending = new SortModel(new SortCriteria
                {
                    Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.CALLER_PHONE_NUMBER"),
                    Value = SORT_CALLER_PHONE_NUMBER
                },
                SortDirection.Ascending);
            
            var sortNumberDescending = new SortModel(new SortCriteria
                {
                    Title = Translator.Translate("ACCOUNT.CALL_LOG.CALL_LOG_PAGE.CALLER_PHONE_NUMBER"),
                    Value = SORT_CALLER_PHONE_NUMBER
                },
                SortDirection.Descending);

            SortModels = new List<SortModel>();

            if (IsPremiumServiceConfigurationType)
            {
                SortModels.Add(sortDateAscending);
                SortModels.Add(sortDateDescending);
                SortModels.Add(sortCallerAscending);
                SortModels.Add(sortCallerDescending);
                SortModels.Add(sortCompanyAscending);
                SortModels.Add(sortCompanyDescending);
            }
            else
            {
                SortModels.Add(sortDateAscending);
                SortModels.Add(sortDateDescending);
                SortModels.Add(sortNumberAscending);
                SortModels.Add(sortNumberDescending);
            }

            // With no previous sort, date descending is the default.
            if (SortModel == null)
            {
                SortModel = sortDateDescending;
            }
            else
            {
                // The match is by Title only, and the ascending entry comes first, so it is picked
                // even if descending was selected; a title missing from the new list, such as
                // Company after switching to a non-premium configuration, leaves SortModel null.
                var sortModel = SortModels.FirstOrDefault(x => x.Title == SortModel.Title);
                SortModel = sortModel;
            }
        }
        
        #endregion
    }
}
