/*
 * Shows a paged, filterable and sortable list of call logs for one selected configuration of a
 * centre, and lets the user export them as a report. Navigation supplies the centre number, the
 * configuration list and the current selection. Each load builds a SearchCallLogsRequest from
 * FilterState, the search text, the sort model and the current page, then appends the returned
 * page to Items. Choosing a configuration rebuilds the sort options, and confirming one in the
 * picker restarts paging. The filter sheet built by ResetFilter reads the shared _contactFilters
 * list, which InitContactFilterAsync refills before every call-log load.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs
{
    /// <summary>
    /// Items holds only the pages loaded so far. Load-more appends to it, and refresh, search,
    /// filter or configuration changes recreate it from page 1.
    /// </summary>
    public sealed class CallAnsweringReportPageViewModel : BaseListViewModel<Models.Models.Accounts.CallLogs.CallLog>
    {
        private readonly IServiceSettingsRemoteService _remoteServices;
        private readonly IDownloadsManager _downloadsManager;
        private readonly IInputModeService _inputModeService;
        private readonly ICallLogManager _callLogManager;
        private readonly Xamarin.Essentials.Interfaces.IDeviceInfo _deviceInfo;
        /// <summary>
        /// One list instance is shared with FilterState.Contacts and with the contact folder of the
        /// filter config. It is cleared and refilled in place, so every holder sees the same
        /// contents.
        /// </summary>
        private readonly List<ContactFilter> _contactFilters = new List<ContactFilter>();
        private bool _canDownloadExportedCallLogs;
        private CcaConfiguration _selectedCcaConfiguration;
        private IEnumerable<CcaConfiguration> _ccaConfigurations;
        private CallLogsFilterState _filterState;
        private string _searchText;
        private int _centreNumber;
        /// <summary>
        /// Holds the next page to request, starting at 1. After each successful load it becomes the
        /// response Page + 1, and it goes back to 1 whenever Items is recreated.
        /// </summary>
        private int _currentPage = 1;
        /// <summary>
        /// Comes from the last successful response and is 0 before that. Load-more does nothing
        /// while _currentPage is greater than this value, so it also does nothing until a first
        /// load succeeds.
        /// </summary>
        private int _totalPages;
        /// <summary>
        /// Holds the total count across all pages as reported by the server, not the number of
        /// items loaded into Items.
        /// </summary>
        private int _numberOfCallLogs;
        private bool _isCollectionViewScrollingEnabled = true;
        /// <summary>
        /// Compared with ServiceConfigurationType to pick the premium search placeholder, sort
        /// options and the IsPan flag passed to the details page.
        /// </summary>
        const string premiumType = "Premium";
        /// <summary>
        /// These three values are sent as SortBy in both the call-log request and the contacts
        /// request.
        /// </summary>
        const string callerName = "callerName";
        const string callerCompany = "callerCompany";
        const string callerPhoneNumber = "callerPhoneNumber";

        public CallAnsweringReportPageViewModel(IBaseService baseService,
            IServiceSettingsRemoteService serviceSettingsRemoteService,
            IDownloadsManager downloadsManager,
            IInputModeService inputModeService,
            ICallLogManager callLogManager,
            Xamarin.Essentials.Interfaces.IDeviceInfo deviceInfo) : base(baseService)
        {
            _remoteServices = serviceSettingsRemoteService;
            _downloadsManager = downloadsManager;
            _inputModeService = inputModeService;
            _callLogManager = callLogManager;
            _deviceInfo = deviceInfo;
            // The manager is initialised with this view model before anything else calls it.
            // InitContactFilterAsync later relies on it to fetch contacts.
            _callLogManager.Init(this);
            // The page starts with the default range covering today only. FiltersApplied on this
            // state drives NoResultsText and FiltersCount.
            FilterState = DefaultCallLogsFilterState;

            OpenCallLogDetailsCommand = new CustomAsyncCommand<Models.Models.Accounts.CallLogs.CallLog>(ExecuteOpenCallLogDetailsCommand);
            SelectCcaConfigurationCommand = new CustomAsyncCommand(ExecuteSelectCcaConfigurationCommand);
            DownloadCallLogsReportCommand = new CustomAsyncCommand<CallLogReportRequestReportFormat>(ExecuteDownloadCallLogsReportCommand);
            SearchCommand = new CustomAsyncCommand<string>(ExecuteSearchCommand);
            FocusChangedCommand = new Command<bool>(ExecuteFocusChangedCommand);
            // The export permission is read once, at construction. Together with a non-zero total,
            // it controls ShouldShowNumberOfCallLogsAndDownload.
            CanDownloadExportedCallLogs = UserContext.HasAnyPermission(UserPermissionsConstants.Casale.ExportCallLogs);
        }

        public CustomAsyncCommand<Models.Models.Accounts.CallLogs.CallLog> OpenCallLogDetailsCommand { get; set; }
        public IAsyncCommand SelectCcaConfigurationCommand { get; }
        public IAsyncCommand<CallLogReportRequestReportFormat> DownloadCallLogsReportCommand { get; set; }
        public ICommand FocusChangedCommand { get; }
        public IAsyncCommand<string> SearchCommand { get; }

        public IEnumerable<TimeRangeFilter> TimeRangeFilter { get; set; }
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
        public IEnumerable<CcaConfiguration> CcaConfigurations
        {
            get => _ccaConfigurations;
            set => SetProperty(ref _ccaConfigurations, value);
        }
        /// <summary>
        /// The setter always raises the dependent notifications and calls SetProperty, even when
        /// the value is unchanged. The notifications cover the premium flag and the placeholder,
        /// and the rebuild covers the sort options, which differ between premium and other
        /// configurations.
        /// </summary>
        public CcaConfiguration SelectedCcaConfiguration
        {
            get => _selectedCcaConfiguration;
            set
            {
                SetProperty(ref _selectedCcaConfiguration, value);
                OnPropertyChanged(nameof(IsPremiumServiceConfigurationType));
                OnPropertyChanged(nameof(SearchPlaceholder));
                SetSortModel();
            }
        }
        public int CentreNumber
        {
            get => _centreNumber;
            set => SetProperty(ref _centreNumber, value);
        }
        /// <summary>
        /// Uses the singular text only when the total is exactly 1. For example, 7 gives
        /// MultipleResults with Number set to "7", and 0 also uses the plural text.
        /// </summary>
        public string NumberOfCallLogs
        {
            get
            {
                return _numberOfCallLogs switch
                {
                    1 => Translator[I18NLanguageConstants.CallsLogs.OneResult]
                        .Interpolate(new System.Collections.Generic.Dictionary<string, string> { { I18NLanguageConstants.Common.Number, $"{_numberOfCallLogs}" } }),
                    _ => Translator[I18NLanguageConstants.CallsLogs.MultipleResults]
                        .Interpolate(new System.Collections.Generic.Dictionary<string, string> { { I18NLanguageConstants.Common.Number, $"{_numberOfCallLogs}" } }),
                };
            }
        }
        public CallLogsFilterState FilterState
        {
            get => _filterState;
            set => SetProperty(ref _filterState, value);
        }
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }
        public bool IsPremiumServiceConfigurationType => SelectedCcaConfiguration?.ServiceConfigurationType == premiumType;
        public string SearchPlaceholder => IsPremiumServiceConfigurationType
            ? Translator[I18NLanguageConstants.CcaConfigurations.SearchCollOrClli]
            : Translator[I18NLanguageConstants.CcaConfigurations.SearchPhoneNumber];

        /// <summary>
        /// Each read returns a new instance, so callers never share or mutate a common default.
        /// From is today at midnight, and To is the last tick of today (midnight tomorrow minus one
        /// tick).
        /// </summary>
        public CallLogsFilterState DefaultCallLogsFilterState
        {
            get
            {
                return new CallLogsFilterState
                {
                    TimeRange = TimeRange.Today,
                    From = DateTime.Today.Date,
                    To = DateTime.Today.Date.AddDays(1).AddTicks(-1)
                };
            }
        }

        /// <summary>
        /// Shows the "no search results" text when any filter is applied or search text is present.
        /// Otherwise it shows the generic "no results" text.
        /// </summary>
        public string NoResultsText
        {
            get => FilterState?.FiltersApplied > 0 || !string.IsNullOrEmpty(_searchText)
                    ? Translator[I18NLanguageConstants.Common.NoSearchResults]
                    : Translator[I18NLanguageConstants.Common.NoResultsFound];
        }
        public bool ShouldShowNumberOfCallLogsAndDownload => _numberOfCallLogs > 0 && CanDownloadExportedCallLogs;
        /// <summary>
        /// Reads FilterState without a null check, so FilterState must already be set, as the
        /// constructor does.
        /// </summary>
        public int FiltersCount => FilterState.FiltersApplied;

        /// <summary>
        /// Applies the navigation values first, so the load that follows uses the passed centre and
        /// selected configuration. Setting the selection here also rebuilds the sort model before
        /// the request reads it.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            if (navigationParameters.TryGetValue(NavigationConstants.CallLogsReportsNavigationParameters.CentreNumber, out int centreNumber))
                CentreNumber = centreNumber;

            if (navigationParameters.TryGetValue(NavigationConstants.CallLogsReportsNavigationParameters.CcaConfigurations, out IEnumerable<CcaConfiguration> ccaConfigurations))
                CcaConfigurations = ccaConfigurations;

            if (navigationParameters.TryGetValue(NavigationConstants.CallLogsReportsNavigationParameters.SelectedCcaConfiguration, out CcaConfiguration ccaConfiguration))
                SelectedCcaConfiguration = ccaConfiguration;

            // When returning from a child page, such as log details or the picker, the existing
            // items and paging are kept.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
                await LoadCallLogs(cancellationToken: cancellationToken);

            // Builds the time range options that ResetFilter later turns into a filter folder.
            SetPanOrCca();
            // Switches the soft-input mode to pan while this page is shown. OnNavigatedFromAsync
            // switches it back to resize.
            await _inputModeService.SetPanWindowSoftInputModeAdjust();
        }


        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await _inputModeService.SetResizeWindowSoftInputModeAdjust();
        }

        /// <summary>
        /// Reloads the logs from page 1 first, then refetches the configurations. The refetch
        /// re-resolves SelectedCcaConfiguration by Id. IsRefreshing is cleared only after both
        /// awaits finish.
        /// </summary>
        public override async Task ExecuteRefreshCommand()
        {
            await LoadCallLogs(clearState: true);
            await LoadCcaConfigurations();
            
            IsRefreshing = false;
        }
        public override async Task ExecuteLoadMoreCommand()
        {
            // Skips loading during a refresh or when every page has been fetched. The loader stays
            // hidden for incremental loads.
            if (IsRefreshing || _currentPage > _totalPages) return;
            await LoadCallLogs(showLoader: false);
        }

        protected override async Task ReloadData(CancellationToken cancellationToken = default)
        {
            await LoadCallLogs(clearState: true);
        }

        /// <summary>
        /// Passes the log and the premium flag, so the details page knows the configuration type.
        /// </summary>
        private async Task ExecuteOpenCallLogDetailsCommand(Models.Models.Accounts.CallLogs.CallLog callLog)
        {
            var parameters = new NavigationParameters();
            parameters.Add(NavigationConstants.CallLogDetailsNavigationParameters.CallLog, callLog);
            parameters.Add(NavigationConstants.CallLogDetailsNavigationParameters.IsPan, IsPremiumServiceConfigurationType);
            await NavigationService.NavigateAsync<CallLogDetailsPageViewModel>(parameters);
        }

        /// <summary>
        /// Opens a single-selection picker without a search bar. The picker pulls its items lazily
        /// through GetCcaConfigurationPickerItems, and a confirmed choice comes back through
        /// ExecuteCcaConfigurationSelectionConfirmedCommand.
        /// </summary>
        private async Task ExecuteSelectCcaConfigurationCommand()
        {
            PickerParameters pickerParameters = new PickerParameters()
            {
                ItemsSourceFactory = GetCcaConfigurationPickerItems,
                TitleSelector = configuration => ((CcaConfiguration)configuration).DdiNumber,
                SelectedItems = new List<CcaConfiguration>() { SelectedCcaConfiguration },
                DataSelectionConfirmed = new CustomAsyncCommand<CcaConfiguration>(ExecuteCcaConfigurationSelectionConfirmedCommand)
            };

            var parameters = new NavigationParameters()
            {
                { NavigationConstants.SelectionPickerParams.NavigationParameters, pickerParameters },
                { NavigationConstants.PageHeaderNavigationParameters.PageTitle, Translator[I18NLanguageConstants.Picker.SelectTitle] },
                { NavigationConstants.SelectionPickerParams.ShowSearchBar, false}
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        /// <summary>
        /// Fetches the configurations only on the first open when navigation supplied none. Later
        /// opens reuse the cached list.
        /// </summary>
        private async Task<ResponseData<IEnumerable>> GetCcaConfigurationPickerItems()
        {
            //Load CCA configurations if not already done
            if (CcaConfigurations is null)
                await LoadCcaConfigurations();

            // The list is wrapped with status 200, whether or not the fetch succeeded.
            return new ResponseData<IEnumerable>(CcaConfigurations, 200);
        }

        private async Task ExecuteCcaConfigurationSelectionConfirmedCommand(CcaConfiguration configuration)
        {
            SelectedCcaConfiguration = configuration;
            // Passes customReset so Items is recreated and paging restarts at page 1 for the new
            // configuration.
            await LoadCallLogs(customReset: true);
        }

        /// <summary>
        /// Builds the export request from the same filter, contact and trimmed search text as the
        /// list. FilterState.From and To must both hold values, because .Value is read directly.
        /// The current UI culture name is sent as Language.
        /// </summary>
        private async Task ExecuteDownloadCallLogsReportCommand(CallLogReportRequestReportFormat reportFormat)
        {
            var request = new CallLogsReportRequest
            {
                SaleConfigurationId = SelectedCcaConfiguration.Id,
                ReportFormat = reportFormat,
                FromDate = FilterState.From.Value,
                ToDate = FilterState.To.Value,
                ContactFirstName = FilterState.SelectedContact?.PersonalName.FirstName,
                ContactLastName = FilterState.SelectedContact?.PersonalName.LastName,
                SearchText = _searchText?.Trim(),
                Language = Translator.CurrentCultureInfo.Name
            };

            // Shows the loader during the request, and the file is saved only when the response is
            // successful.
            var responseData = await ProcessRequest(() => _remoteServices.GetCallLogsReport(request), showLoader: true);

            if (responseData.IsSuccessful)
                await _downloadsManager.SaveFile(responseData.Data);
        }

        /// <summary>
        /// Replaces CcaConfigurations only when the response succeeds and is non-empty. On failure
        /// or an empty result, the previous list and selection stay as they were.
        /// </summary>
        private async Task LoadCcaConfigurations()
        {
            ShowLoader();

            var requestResult = await ProcessRequest(() => _remoteServices.GetCcaConfigurations(CentreNumber, default));

            // Counts only the configurations with an empty DdiNumber. For example, if the first
            // and third of three items have none, they are labelled with ShortId 1 and 2, both are
            // marked inactive, and the second keeps its own number.
            int shortIdentifier = 1;
            var shortDashboard = Translator[I18NLanguageConstants.CcaConfigurations.Short];

            if (requestResult?.Data is not null && requestResult.IsSuccessful && requestResult.Data.Any())
            {
                requestResult.Data.ForEach(item =>
                {
                    if (string.IsNullOrEmpty(item.DdiNumber))
                    {
                        item.DdiNumber = shortDashboard.Interpolate(new System.Collections.Generic.Dictionary<string, string> { { I18NLanguageConstants.Dashboard.ShortId, $"{shortIdentifier}" } });
                        item.IsActiveDdiNumber = false;
                        shortIdentifier++;
                    }

                });
                CcaConfigurations = requestResult.Data.ToList();

                // Reselects by Id within the fresh list. If the previous selection is missing or
                // null, SelectedCcaConfiguration becomes null, and the setter still rebuilds the
                // sort options.
                SelectedCcaConfiguration = CcaConfigurations.FirstOrDefault(e => e.Id == SelectedCcaConfiguration?.Id);
            }
            HideLoader();
        }

        /// <summary>
        /// Builds the four fixed time range options. Each Id is the TimeRange enum name, and each
        /// label is translated.
        /// </summary>
        private void SetPanOrCca()
        {
            TimeRangeFilter = new List<TimeRangeFilter>
            {
                new TimeRangeFilter { Id = TimeRange.Today.ToString(), TimeRange = Translator.Translate(I18NLanguageConstants.Dashboard.Today) },
                new TimeRangeFilter { Id = TimeRange.Yesterday.ToString(), TimeRange = Translator.Translate(I18NLanguageConstants.Picker.Yesterday) },
                new TimeRangeFilter { Id = TimeRange.ThisWeek.ToString(), TimeRange = Translator.Translate(I18NLanguageConstants.Picker.ThisWeek) },
                new TimeRangeFilter { Id = TimeRange.ThisMonth.ToString(), TimeRange = Translator.Translate(I18NLanguageConstants.Picker.ThisMonth) }
            };
        }

        /// <summary>
        /// Premium configurations get date, caller company and caller name sorts. Other
        /// configurations get date and phone number sorts, each in both directions.
        /// </summary>
        private void SetSortModel()
        {
            var dateAscending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.Date), Value = I18NLanguageConstants.CallReport.StartDate.ToCamelCase() }, SortDirection.Ascending);
            var dateDescending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.Date), Value = I18NLanguageConstants.CallReport.StartDate.ToCamelCase() }, SortDirection.Descending);
            var callerNameAscending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.CallerName), Value = callerName }, SortDirection.Ascending);
            var callerNameDescending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.CallerName), Value = callerName }, SortDirection.Descending);
            var callerCompanyAscending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.CallerCompany), Value = callerCompany }, SortDirection.Ascending);
            var callerCompanyDescending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.CallerCompany), Value = callerCompany }, SortDirection.Descending);
            var phoneNumberAscending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.PhoneNumber), Value = callerPhoneNumber }, SortDirection.Ascending);
            var phoneNumberDescending = new SortModel(new SortCriteria { Title = Translator.Translate(I18NLanguageConstants.CallReport.PhoneNumber), Value = callerPhoneNumber }, SortDirection.Descending);

            SortModels = new List<SortModel>();

            if (IsPremiumServiceConfigurationType)
            {
                SortModels.Add(dateAscending);
                SortModels.Add(dateDescending);
                SortModels.Add(callerCompanyAscending);
                SortModels.Add(callerCompanyDescending);
                SortModels.Add(callerNameAscending);
                SortModels.Add(callerNameDescending);
            }

            else
            {
                SortModels.Add(dateAscending);
                SortModels.Add(dateDescending);
                SortModels.Add(phoneNumberAscending);
                SortModels.Add(phoneNumberDescending);
            }

            // With no sort chosen yet, the default is date descending.
            if (SortModel is null)
            {
                SortModel = dateDescending;

                return;
            }

            // Keeps the user's sort by matching on Title in the new list. If no entry matches,
            // List.Find returns null and SortModel becomes null, so the request sends no SortBy
            // and uses ascending order.
            var current = SortModels.Find(e => e.Title == SortModel.Title);

            SortModel = current;
        }
        /// <summary>
        /// showLoader is false only for load-more. customReset and clearState both restart from
        /// page 1, and Items is also created on first use.
        /// </summary>
        private async Task LoadCallLogs(bool showLoader = true, bool customReset = false, bool clearState = false, CancellationToken cancellationToken = default)
        {
            if (showLoader)
            {
                ShowLoader();
            }

            if (Items is null || customReset || clearState)
            {
                Items = new ObservableRangeCollection<Models.Models.Accounts.CallLogs.CallLog>();
                _currentPage = 1;
            }

            // The contact list is refreshed before the request is built. A previously selected
            // contact that no longer appears is cleared first, so its name is not sent.
            await InitContactFilterAsync(FilterState);

            var request = new SearchCallLogsRequest
            {
                SaleConfigurationId = SelectedCcaConfiguration?.Id,
                Page = _currentPage,
                PageSize = 7,
                FromDate = FilterState.From,
                ToDate = FilterState.To,
                ContactFirstName = FilterState.SelectedContact?.PersonalName.FirstName,
                ContactLastName = FilterState.SelectedContact?.PersonalName.LastName,
                SearchText = _searchText?.Trim(),
                SortBy = SortModel?.SortCriteria?.Value,
                SortDirection = SortModel?.SortDirection?.Value?.Equals(I18NLanguageConstants.Common.Descending) ?? false ? Models.Models.Common.SortDirectionType.Descending : Models.Models.Common.SortDirectionType.Ascending
            };

            // The call-log request is not given showLoader itself. The surrounding ShowLoader and
            // HideLoader calls control the loader.
            ResponseData<Models.Models.Common.PagedList<Models.Models.Accounts.CallLogs.CallLog>> responseData = await ProcessRequest(() => _remoteServices.GetCallLogs(request, cancellationToken));

            if (responseData?.Data is not null && responseData.IsSuccessful)
            {
                _totalPages = responseData.Data.TotalPages;
                // For example, a response for page 2 of 3 sets _currentPage to 3, and the next
                // load-more asks for page 3. After that response it becomes 4, which exceeds 3, so
                // load-more stops.
                _currentPage = responseData.Data.Page + 1;
                _numberOfCallLogs = responseData.Data.TotalCount;
                // These properties are computed from fields rather than set through SetProperty,
                // so their changes must be raised by hand.
                OnPropertyChanged(nameof(NoResultsText));
                OnPropertyChanged(nameof(NumberOfCallLogs));
                OnPropertyChanged(nameof(ShouldShowNumberOfCallLogsAndDownload));

                // Results are appended, so each page extends the list rather than replacing it.
                Items.AddRange(responseData.Data.Results);
            }

            if (showLoader)
                HideLoader();
        }

        /// <summary>
        /// With no configuration selected, the shared list is emptied and no contacts are fetched.
        /// Otherwise contacts are fetched with the same page, search, date range and sort as the
        /// log request.
        /// </summary>
        private async Task InitContactFilterAsync(CallLogsFilterState filterState)
        {
            if (SelectedCcaConfiguration is null)
            {
                _contactFilters.Clear();
                return;
            }

            var contacts = await _callLogManager.GetCallLogsContactsAsync(SelectedCcaConfiguration.Id, _currentPage, SearchText, filterState.From, filterState.To, SortModel?.SortCriteria?.Value,
                (SortModel?.SortDirection?.Value.Equals(I18NLanguageConstants.Common.Descending) ?? false) ? Models.Models.Common.SortDirectionType.Descending : Models.Models.Common.SortDirectionType.Ascending);

            _contactFilters.Clear();
            _contactFilters.AddRange(contacts);
            // Assigns the shared list itself, not a copy, so later refills also change
            // filterState.Contacts.
            filterState.Contacts = _contactFilters;

            // Drops the selected contact when its ContactId is absent from the fresh list, so the
            // filter cannot keep a contact the server no longer returns.
            if (filterState.SelectedContact?.ContactId is not null && !filterState.Contacts.Select(e => e.ContactId).Contains(filterState.SelectedContact.ContactId))
            {
                filterState.SelectedContact = null;
            }

        }

        /// <summary>
        /// With clearState, the folders are built over a fresh default state; otherwise over the
        /// current FilterState. TimeRangeFilter must already be set by SetPanOrCca, because
        /// ToList() is called on it.
        /// </summary>
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            CallLogsFilterState filterState = (clearState ? DefaultCallLogsFilterState : FilterState);

            var filterConfig = new FilterConfigBuilder(filterState)
                                   .WithFolder(CallLogsFilter.CallLogsFilterFolders.Contact(Translator.Translate(I18NLanguageConstants.Dashboard.Contact), _contactFilters))
                                   .WithFolder(CallLogsFilter.CallLogsFilterFolders.TimeRange(Translator.Translate(I18NLanguageConstants.Dashboard.TimeRange), TimeRangeFilter.ToList()))
                                   .WithApplyCommand(ApplyFilterCommand)
                                   .WithResetFilter(ResetFilter)
                                   .WithAsyncReducer(CallLogsFilterReducer)
                                   .Build();

            return filterConfig;
        }
        /// <summary>
        /// Delegates to the shared call-logs reducer. On a reset action, it also refetches contacts
        /// for the reduced state's date range.
        /// </summary>
        private async Task<FilterState> CallLogsFilterReducer(FilterState state, FilterAction action)
        {
            var filter = CallLogsFilter.CallLogsFilterReducer.Reduce(state, action);

            if (action.Key == FilterKeys.ResetFilterKey)
            {
                await InitContactFilterAsync(filter);
                filter.Contacts = _contactFilters;
            }

            return filter;
        }

        /// <summary>
        /// A state of any other type falls back to the default. Applying always restarts from page
        /// 1.
        /// </summary>
        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            FilterState = filterState as CallLogsFilterState ?? DefaultCallLogsFilterState;
            await LoadCallLogs(clearState: true);
        }

        /// <summary>
        /// Repeating the current text does nothing. The field is assigned directly, so SearchText
        /// raises no change notification before the reload from page 1.
        /// </summary>
        private async Task ExecuteSearchCommand(string searchText)
        {
            if (searchText == SearchText)
                return;

            _searchText = searchText;
            await LoadCallLogs(clearState: true);
        }

        /// <summary>
        /// Only iOS is affected: list scrolling is turned off while the search box has focus and
        /// turned back on when focus leaves.
        /// </summary>
        private void ExecuteFocusChangedCommand(bool focused)
        {
            if (_deviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                IsCollectionViewScrollingEnabled = !focused;
            }
        }
    }
}
