/*
 * Drives a page that reports network device usage by centre, month, usage type and roaming
 * setting, then charts the result or downloads it as a CSV file. On first navigation it reads the
 * MAC addresses and contact options from the navigation parameters and loads the centre list and
 * the available months. Filter popups report picks back through UpdateSelction, which updates the
 * selection and re-evaluates whether the Run command is enabled. RunReport copies the selection
 * into one shared request object, fetches one of three report kinds and builds the chart series.
 * The CSV download reuses that same request.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Reports and the CSV download are both driven by the single mutable _currentSearchRequest.
    /// The report-versus-selection check compares the current selection against that request to
    /// decide whether running again would change anything.
    /// </summary>
    public sealed class ViewUsageReportPageViewModel : BaseViewModel
    {

        #region Private Variables

        private readonly INetworkDeviceUsageRemoteService _networkDeviceUsageRemoteService;
        private readonly IDownloadsManager _downloadsManager;
        private readonly IAccountRemoteService _accountRemoteService;
        /// <summary>
        /// Readonly reference, but its contents are overwritten on each RunReport. MacAddresses is
        /// also set once in OnNavigatedToAsync. Between runs it holds the parameters of the last
        /// report requested.
        /// </summary>
        private readonly NetworkDeviceUsageRequest _currentSearchRequest;

        private bool _includeRoamingData;
        private bool _useContactId;
        /// <summary>
        /// True only once a report response has been applied by SetNetworkUsageHeader. RunReport
        /// clears it before fetching, so a failed fetch leaves it false and the selection never
        /// counts as matching.
        /// </summary>
        private bool _hasBeenReset;
        /// <summary>
        /// Set once the user changes any filter or the roaming toggle. NoResultsText then switches
        /// from the prompt to expand the search to the "no items found" message.
        /// </summary>
        private bool _hasSearched;
        private bool _hasItems;

        private double _downloaded;
        private double _total;
        private double _uploaded;

        private int _chartMaxX;

        private string _centerContactId;

        private DateTime _timePeriod;

        private UsageType _usageType;
        #endregion Private Variables

        #region Filtering

        private IFilterReducer _filterReducer;
        private IEnumerable<FilterFolder> _filterFolders;

        /// <summary>
        /// Centres loaded from the account service. Centre picks from the filter popup are resolved
        /// against this list, so numbers not in it are dropped.
        /// </summary>
        private IEnumerable<Centre> _localisedCentres;
        private IEnumerable<Centre> _currentSelectedCentres;

        private IEnumerable<DateTime> _dateTimeOptions;

        #endregion Filtering

        #region Chart

        private IEnumerable<ChartSerieItem> _chartItems;

        #endregion Chart

        /// <summary>
        /// Commands are created after the request, the filter folders and the starting UsageType
        /// exist, so none of them sees uninitialised state. The base gets null as its second
        /// argument.
        /// </summary>
        public ViewUsageReportPageViewModel(
            IBaseService baseService,
            INetworkDeviceUsageRemoteService networkDeviceUsageRemoteService,
            IDownloadsManager downloadsManager,
            IAccountRemoteService accountRemoteService)
            : base(baseService, null)
        {
            _networkDeviceUsageRemoteService = networkDeviceUsageRemoteService;
            _downloadsManager = downloadsManager;
            _accountRemoteService = accountRemoteService;

            _localisedCentres = new List<Centre>();
            _currentSelectedCentres = new List<Centre>();
            _dateTimeOptions = new List<DateTime>();

            _currentSearchRequest = new NetworkDeviceUsageRequest()
            {
                CentreNumbers = new List<int>(),
                MacAddresses = new List<string>()
            };

            // Set before InitialiseFilters runs, so the Appstream item in the usage-type folder is
            // the one marked selected.
            UsageType = UsageType.Appstream;

            InitialiseFilters();

            IncludeRoamingDataCommand = new Command(ToggleRoamingDataIncluding);
            // Run is enabled only while the selection differs from the last applied report. Each
            // path that changes the selection calls RaiseCanExecuteChanged to refresh this.
            RunReportCommand = new CustomAsyncCommand(RunReport, () => !IsReportDataMatchingCurrentSelection);
            DownloadAsCsvCommand = new CustomAsyncCommand(DownloadCsvReports);
            ManageCentresCommand = new CustomAsyncCommand(() => ShowFolderPopup(FilterConstants.FilterCentreKey));
            ManageTimePeriodCommand = new CustomAsyncCommand(() => ShowFolderPopup(TimePeriodConstants.TimePeriodKey));
            ManageUsageTypeCommand = new CustomAsyncCommand(() => ShowFolderPopup(UsageTypeConstants.UsageTypeKey));
        }


        #region Command Properties

        /// <summary>
        /// Matches only after a report has been applied and the centres, roaming flag, month and
        /// type all equal the request. Centres are compared first by count and then as sorted
        /// centre numbers. For example, a selection of centres 3 and 1 matches a request of [1, 3].
        /// When no centres are selected, the count check alone decides, so an empty request
        /// matches.
        /// </summary>
        public bool IsReportDataMatchingCurrentSelection => _hasBeenReset
                                                            && (_currentSelectedCentres.Count() == _currentSearchRequest.CentreNumbers.Count())
                                                            && (_currentSelectedCentres.IsNullOrEmpty() || _currentSearchRequest.CentreNumbers.OrderBy(c => c).SequenceEqual(_currentSelectedCentres.Select(c => c.CentreNumber).OrderBy(c => c)))
                                                            && _currentSearchRequest.IncludeRoamingData == IncludeRoamingData
                                                            && _currentSearchRequest.TimePeriod == TimePeriod
                                                            && _currentSearchRequest.Type == UsageType;

        public ICommand IncludeRoamingDataCommand { get; }

        public IAsyncCommand ManageCentresCommand { get; }

        public IAsyncCommand ManageTimePeriodCommand { get; }

        public IAsyncCommand ManageUsageTypeCommand { get; }

        public IAsyncCommand RunReportCommand { get; }

        public IAsyncCommand DownloadAsCsvCommand { get; }

        #endregion Command Properties

        #region Public Properties

        public string NoResultsText => _hasSearched ? Translator[PageTranslationKeyConstants.NoUsageItemsFoundKey] : Translator[PageTranslationKeyConstants.PleaseExpandSearchToViewUsageKey];

        /// <summary>
        /// An empty selection is shown as "all centres", which is how RunReport treats it.
        /// Otherwise it shows the selected names joined with the comma-space separator.
        /// </summary>
        public string Centres => _currentSelectedCentres.IsNullOrEmpty() ? Translator[PageTranslationKeyConstants.AllCentresKey] : string.Join(StringConstants.CommaSpaceString, _currentSelectedCentres.Select(c => c.Name).ToList());

        public DateTime TimePeriod
        {
            get
            {
                return _timePeriod;
            }

            set
            {
                SetProperty(ref _timePeriod, value);
            }
        }

        public UsageType UsageType
        {
            get
            {
                return _usageType;
            }

            set
            {
                // ChartType is derived from UsageType, so the change is raised for it here as
                // well.
                SetProperty(ref _usageType, value);
                OnPropertyChanged(nameof(ChartType));
            }
        }

        public bool IncludeRoamingData
        {
            get
            {
                return _includeRoamingData;
            }

            set
            {
                // Besides storing the value, toggling roaming counts as a search change and
                // immediately re-evaluates the Run command.
                SetProperty(ref _includeRoamingData, value);

                _hasSearched = true;

                OnPropertyChanged(nameof(NoResultsText));
                OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));

                RunReportCommand.RaiseCanExecuteChanged();
            }
        }

        public double Downloaded
        {
            get
            {
                return _downloaded;
            }

            set
            {
                SetProperty(ref _downloaded, value);
            }
        }

        public double Total
        {
            get
            {
                return _total;
            }

            set
            {
                SetProperty(ref _total, value);
            }
        }

        public double Uploaded
        {
            get
            {
                return _uploaded;
            }

            set
            {
                SetProperty(ref _uploaded, value);
            }
        }

        public bool HasItems
        {
            get
            {
                return _hasItems;
            }

            set
            {
                SetProperty(ref _hasItems, value);
            }
        }

        public int ChartMaxX
        {
            get
            {
                return _chartMaxX;
            }

            set
            {
                SetProperty(ref _chartMaxX, value);
            }
        }

        /// <summary>
        /// Running-total (Cbs) data is drawn as a scatter chart, with one series per MAC address.
        /// Every other type falls back to a pie chart.
        /// </summary>
        public ChartType ChartType => UsageType switch
        {
            UsageType.Cbs => ChartType.Scatter,
            _ => ChartType.Pie
        };

        public IEnumerable<ChartSerieItem> ChartItems
        {
            get
            {
                return _chartItems;
            }

            set
            {
                SetProperty(ref _chartItems, value);
            }
        }

        #endregion Public Properties

        #region Overrides

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken = default)
        {
            // The guard makes the loading below run only on the first navigation. Later
            // navigations to the page keep the existing selection and results.
            if (Initialized)
            {
                return;
            }

            ShowLoader(false);

            // MacAddresses is replaced only with a non-empty list. Otherwise it keeps the empty
            // list created in the constructor.
            if (navigationParameters.TryGetValue<IEnumerable<string>>(NavigationParameterConstants.MacAddressKey, out var macAddresses) && !macAddresses.IsNullOrEmpty())
            {
                _currentSearchRequest.MacAddresses = macAddresses;
            }

            // Both contact values are optional. _centerContactId is copied into the request only
            // when _useContactId is true, inside RunReport.
            if (navigationParameters.TryGetValue<bool>(NavigationParameterConstants.IsContactIdKey, out var useContactId))
            {
                _useContactId = useContactId;
            }

            if (navigationParameters.TryGetValue<string>(NavigationParameterConstants.RelationshipMemberIdKey, out var relationshipMemberId))
            {
                _centerContactId = relationshipMemberId;
            }

            ResponseData<IEnumerable<Centre>> centresResponse = null;
            ResponseData<IEnumerable<DateTime>> dateTimeOptionsResponse = null;

            // Both lookups are passed to ProcessRequests together. Each lambda captures its
            // response into a local, so the typed data can be read after the call.
            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                async () =>
                {
                    centresResponse = await _accountRemoteService.GetCentres(includeExpired: false, cancellationToken: cancellationToken);
                    return centresResponse;
                },
                async () =>
                {
                    dateTimeOptionsResponse = await _networkDeviceUsageRemoteService.GetAvailbleTimePeriods(cancellationToken: cancellationToken);
                    return dateTimeOptionsResponse;
                }
            });

            // The first returned month becomes the default period, in whatever order the service
            // supplied. If the call fails or returns nothing, TimePeriod keeps its default value.
            if (dateTimeOptionsResponse?.IsSuccessful == true && !dateTimeOptionsResponse.Data.IsNullOrEmpty())
            {
                _dateTimeOptions = dateTimeOptionsResponse.Data;
                TimePeriod = _dateTimeOptions.First();
            }

            if (centresResponse.IsSuccessful && !centresResponse.Data.IsNullOrEmpty())
            {
                // The result is copied into a list so the filter folder and the selection lookup
                // enumerate a stable collection.
                _localisedCentres = centresResponse.Data.ToList();
            }

            HideLoader();
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        #endregion Overrides 

        #region Helpers

        /// <summary>
        /// Invoked by the filter popups through the FilterReducer built in InitialiseFilters. Null
        /// actions, and single-select actions with no selected item, return before anything is
        /// raised. Unknown keys fall through and only re-evaluate the Run command.
        /// </summary>
        public void UpdateSelction(FilterAction filterAction)
        {
            if (filterAction is null)
            {
                return;
            }

            if (filterAction is SingleSelectFilterAction singleSelectAction)
            {
                if (singleSelectAction.SelectedItem is null)
                {
                    return;
                }

                if (singleSelectAction.Key == TimePeriodConstants.TimePeriodKey)
                {
                    // The item is unboxed directly, so the time-period folder must supply DateTime
                    // items, as InitialiseFilters does. Any other type would throw
                    // InvalidCastException.
                    TimePeriod = (DateTime)singleSelectAction.SelectedItem.Item;
                    _hasSearched = true;
                    OnPropertyChanged(nameof(NoResultsText));
                }
                else if (singleSelectAction.Key == UsageTypeConstants.UsageTypeKey)
                {
                    UsageType = (UsageType)singleSelectAction.SelectedItem.Item;
                    _hasSearched = true;
                    OnPropertyChanged(nameof(NoResultsText));
                }
            }
            else if (filterAction is MultiSelectFilterAction multiSelectAction)
            {
                if (multiSelectAction.SelectedItems is null)
                {
                    return;
                }

                if (multiSelectAction.Key == FilterConstants.FilterCentreKey)
                {
                    // The centre folder stores centre numbers as items. Distinct collapses
                    // repeated picks, and the Where keeps only centres present in
                    // _localisedCentres, in that list's order.
                    var selectedCentresNumbers = multiSelectAction.SelectedItems.Select(filter => (int)filter.Item).Distinct().ToList();
                    _currentSelectedCentres = _localisedCentres.Where(centre => selectedCentresNumbers.Contains(centre.CentreNumber)).ToList();
                    _hasSearched = true;
                    OnPropertyChanged(nameof(NoResultsText));
                    OnPropertyChanged(nameof(Centres));
                }
            }

            // Runs for every action that got past the null checks, so the Run button state follows
            // each change.
            OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));
            RunReportCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The item-source fetchers are lambdas that read the fields when a popup opens. They
        /// therefore reflect centres and months loaded after construction, and mark as selected
        /// whatever is currently chosen.
        /// </summary>
        private void InitialiseFilters()
        {
            var usageTypes = new List<FilterItem>()
            {
                new FilterItem
                {
                    // The usage-type list is built once. Its IsSelected flags reflect UsageType at
                    // construction time.
                    Item = UsageType.Appstream,
                    Title = Translator[UsageType.Appstream.GetDescription()],
                    IsSelected = UsageType == UsageType.Appstream
                },
                new FilterItem
                {
                    Item = UsageType.Cbs,
                    Title = Translator[UsageType.Cbs.GetDescription()],
                    IsSelected = UsageType == UsageType.Cbs
                },
                new FilterItem
                {
                    Item = UsageType.Vm,
                    Title = Translator[UsageType.Vm.GetDescription()],
                    IsSelected = UsageType == UsageType.Vm
                },
            };

            _filterFolders = new List<FilterFolder>
            {
                new MultiSelectFilterFolder
                {
                    Title = Translator[FilterConstants.FilterCentreTitleKey],
                    Key = FilterConstants.FilterCentreKey,
                    ItemSourceFetcher = _ => _localisedCentres.Select(c => new FilterItem
                    {
                        Item = c.CentreNumber,
                        Title = c.Name,
                        IsSelected = _currentSelectedCentres.Any(c2 => c2.CentreNumber == c.CentreNumber)
                    }).ToList(),
                    HasMoreOptions = _localisedCentres.Count() > 1
                },
                new SingleSelectFilterFolder
                {
                    Title = Translator[PageTranslationKeyConstants.TimePeriodKey],
                    Key = TimePeriodConstants.TimePeriodKey,
                    ItemSourceFetcher = _ => _dateTimeOptions.Select(date => new FilterItem
                    {
                        Item = date,
                        Title = date.ToLongMonthYearFormat(Translator.CurrentCultureInfo),
                        IsSelected = date == _timePeriod
                    }),
                    HasMoreOptions = _dateTimeOptions.Count() > 1
                },
                new SingleSelectFilterFolder
                {
                    Title = Translator[PageTranslationKeyConstants.UsageTypeKey],
                    Key = UsageTypeConstants.UsageTypeKey,
                    ItemSourceFetcher = _ => usageTypes,
                    HasMoreOptions = usageTypes.Count > 1
                },
            };

            // The reducer routes popup results back into UpdateSelction. Each folder's Key is what
            // UpdateSelction switches on.
            _filterReducer = new FilterReducer
            {
                Reducer = UpdateSelction
            };
        }

        private async Task ShowFolderPopup(string folderKey)
        {
            // An unknown key returns without showing anything. The popup view model is picked by
            // the folder's subtype, and both receive the same folder and reducer.
            var folderToShow = _filterFolders.FirstOrDefault(folder => folder.Key == folderKey);

            if (folderToShow is null)
            {
                return;
            }

            var navParameters = new NavigationParameters
            {
                [NavigationParameterConstants.FilterFolderKey] = folderToShow,
                [NavigationParameterConstants.FilterReducerKey] = _filterReducer,
                [NavigationParameterConstants.AdditionalDataKey] = null
            };

            if (folderToShow is SingleSelectFilterFolder)
            {
                await PopupService.ShowPopup<SingleSelectFilterPopupViewModel>(navParameters);
            }
            else if (folderToShow is MultiSelectFilterFolder)
            {
                await PopupService.ShowPopup<MultiSelectFilterPopupViewModel>(navParameters);
            }
        }

        private void ToggleRoamingDataIncluding()
        {
            IncludeRoamingData = !IncludeRoamingData;
        }

        /// <summary>
        /// Copies the current selection into the shared request, clears _hasBeenReset so the
        /// selection reads as unmatched, then fetches by UsageType. _useContactId picks the "All"
        /// variants of each endpoint. Each fetch method calls SetNetworkUsageHeader on success,
        /// which makes the selection match again.
        /// </summary>
        private async Task RunReport()
        {
            ShowLoader(true);

            // With no centres selected the CentreNumbers are cleared, so the request covers all
            // centres.
            if (!_currentSelectedCentres.IsNullOrEmpty())
            {
                _currentSearchRequest.CentreNumbers = _currentSelectedCentres.Select(c => c.CentreNumber).ToList();
            }
            else
            {
                _currentSearchRequest.CentreNumbers = new List<int>();
            }

            _currentSearchRequest.IncludeRoamingData = IncludeRoamingData;
            _currentSearchRequest.TimePeriod = TimePeriod;
            _currentSearchRequest.Type = UsageType;

            // ContactId is only ever set, never cleared, but _useContactId is fixed after
            // navigation, so it is either always or never applied.
            if (_useContactId)
            {
                _currentSearchRequest.ContactId = _centerContactId;
            }

            _hasBeenReset = false;

            OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));

            // UsageType values outside these three cases fetch nothing, leaving _hasBeenReset
            // false.
            switch (UsageType)
            {
                case UsageType.Cbs:
                    await SetRunningTotalUsage(_useContactId);
                    break;
                case UsageType.Vm:
                    await SetAverageDailyUsage(_useContactId);
                    break;
                case UsageType.Appstream:
                    await SetDailyUsage(_useContactId);
                    break;
            }

            // Raised again after the fetch because SetNetworkUsageHeader may have set
            // _hasBeenReset back to true.
            OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));

            RunReportCommand.RaiseCanExecuteChanged();

            HideLoader();
        }

        /// <summary>
        /// Builds two 24-point series for the average day. When the response fails, or has no
        /// items, ChartItems keeps its previous value and only the header totals change.
        /// </summary>
        private async Task SetAverageDailyUsage(bool withSearch = false)
        {
            var response = withSearch
                ? await _networkDeviceUsageRemoteService.GetAllAverageDailyReport(_currentSearchRequest)
                : await _networkDeviceUsageRemoteService.GetAverageDailyReport(_currentSearchRequest);

            if (response.IsSuccessful && response.Data is not null)
            {
                SetNetworkUsageHeader(response.Data, !response.Data.Items.IsNullOrEmpty());

                if (HasItems)
                {
                    var chartSeries = new List<ChartSerieItem>();
                    var downloadChartSerie = new ChartSerieItem
                    {
                        Label = Translator[GraphTranslationConstants.DownloadedKey],
                        Color = Color.FromRgb(239, 130, 52),
                        Items = new List<ChartDataItem>()
                    };

                    var uploadChartSerie = new ChartSerieItem
                    {
                        Label = Translator[GraphTranslationConstants.UploadedKey],
                        Color = Color.FromRgb(64, 140, 215),
                        Items = new List<ChartDataItem>()
                    };

                    var itemsToIterateUpon = response.Data.Items.OrderBy(item => item.Hour);

                    // Each hour from 0 to 23 becomes category hour + 1, so hour 0 plots at 1 and
                    // hour 23 at 24, matching ChartMaxX. Hours missing from the response are
                    // plotted as 0.
                    for (var hour = 0; hour < 24; hour++)
                    {
                        var itemAtPoint = itemsToIterateUpon.FirstOrDefault(item => item.Hour == hour);

                        downloadChartSerie.Items.Add(new ChartDataItem
                        {
                            Category = hour + 1,
                            Value = itemAtPoint is not null ? itemAtPoint.Outgoing : 0
                        });

                        uploadChartSerie.Items.Add(new ChartDataItem
                        {
                            Category = hour + 1,
                            Value = itemAtPoint is not null ? itemAtPoint.Incoming : 0
                        });
                    }

                    chartSeries.Add(downloadChartSerie);
                    chartSeries.Add(uploadChartSerie);

                    ChartMaxX = 24;

                    ChartItems = chartSeries;
                }
            }
        }

        /// <summary>
        /// Gives one point per calendar day of the selected month. For example, a TimePeriod in
        /// February 2024 yields 29 days, so both series get 29 points and ChartMaxX is 29.
        /// </summary>
        private async Task SetDailyUsage(bool withSearch = false)
        {
            // Computed from TimePeriod before awaiting, so it uses the month that RunReport copied
            // into the request.
            var daysInMonth = DateTime.DaysInMonth(TimePeriod.Year, TimePeriod.Month);

            var response = withSearch
                ? await _networkDeviceUsageRemoteService.GetAllDailyReport(_currentSearchRequest)
                : await _networkDeviceUsageRemoteService.GetDailyReport(_currentSearchRequest);

            if (response.IsSuccessful && response.Data is not null)
            {
                SetNetworkUsageHeader(response.Data, !response.Data.Items.IsNullOrEmpty());

                if (HasItems)
                {
                    var chartSeries = new List<ChartSerieItem>();
                    var downloadChartSerie = new ChartSerieItem()
                    {
                        Label = Translator[GraphTranslationConstants.DownloadedKey],
                        Color = Color.FromRgb(239, 130, 52),
                        Items = new List<ChartDataItem>()
                    };

                    var uploadChartSerie = new ChartSerieItem
                    {
                        Label = Translator[GraphTranslationConstants.UploadedKey],
                        Color = Color.FromRgb(64, 140, 215),
                        Items = new List<ChartDataItem>()
                    };

                    var itemsToIterateUpon = response.Data.Items.OrderBy(item => item.Day);

                    // Days the response omits are plotted as 0, so both series always cover the
                    // whole month.
                    for (var day = 1; day <= daysInMonth; day++)
                    {
                        var itemAtPoint = itemsToIterateUpon.FirstOrDefault(item => item.Day == day);

                        downloadChartSerie.Items.Add(new ChartDataItem
                        {
                            Category = day,
                            Value = itemAtPoint is not null ? itemAtPoint.OutgoingUsageInMb : 0
                        });

                        uploadChartSerie.Items.Add(new ChartDataItem
                        {
                            Category = day,
                            Value = itemAtPoint is not null ? itemAtPoint.IncomingUsageInMb : 0
                        });

                    }

                    chartSeries.Add(downloadChartSerie);
                    chartSeries.Add(uploadChartSerie);
                    ChartMaxX = daysInMonth;
                    ChartItems = chartSeries;
                }
            }
        }

        /// <summary>
        /// Creates one series per MAC address in the response, labelled with that address. The
        /// first two series get fixed colours and any further series keep the ChartSerieItem
        /// default colour.
        /// </summary>
        private async Task SetRunningTotalUsage(bool withSearch = false)
        {
            var daysInMonth = DateTime.DaysInMonth(TimePeriod.Year, TimePeriod.Month);

            var response = withSearch
                ? await _networkDeviceUsageRemoteService.GetAllRunningTotalReport(_currentSearchRequest)
                : await _networkDeviceUsageRemoteService.GetRunningTotalReport(_currentSearchRequest);

            if (response.IsSuccessful && response.Data is not null)
            {
                SetNetworkUsageHeader(response.Data, !response.Data.Items.IsNullOrEmpty());

                if (HasItems)
                {
                    var chartSeries = new List<ChartSerieItem>();

                    foreach (var macAddress in response.Data.Items)
                    {
                        var chartSerie = new ChartSerieItem
                        {
                            Label = macAddress.MacAddress,
                            Items = new List<ChartDataItem>()
                        };

                        if (response.Data.Items.IndexOf(macAddress) == 0)
                        {
                            chartSerie.Color = Color.FromRgb(64, 140, 215);
                        }
                        else if (response.Data.Items.IndexOf(macAddress) == 1)
                        {
                            chartSerie.Color = Color.FromRgb(239, 130, 52);
                        }

                        // Points come from the response as given, ordered by day, with no
                        // zero-filling. Days without data are simply absent from that series.
                        foreach (var item in macAddress.Data.OrderBy(item => item.Day))
                        {
                            chartSerie.Items.Add(new ChartDataItem
                            {
                                Category = item.Day,
                                Value = item.Value
                            });
                        }

                        chartSeries.Add(chartSerie);
                    }

                    // The x-axis still spans the whole month, even if no series reaches its last
                    // day.
                    ChartMaxX = daysInMonth;
                    ChartItems = chartSeries;
                }
            }
        }

        /// <summary>
        /// Marks the last report as applied and publishes the totals and item flag. The fetch
        /// methods check HasItems right after this call to decide whether to rebuild the chart.
        /// </summary>
        private void SetNetworkUsageHeader(NetworkDeviceUsageResponse response, bool hasItems)
        {
            _hasBeenReset = true;
            HasItems = hasItems;
            Downloaded = response.Downloaded;
            Uploaded = response.Uploaded;
            Total = response.Total;
        }

        /// <summary>
        /// Sends _currentSearchRequest as it stands, so the CSV reflects the last report run, not
        /// unsaved filter changes. Before any run it carries the constructor defaults plus the
        /// navigation MAC addresses.
        /// </summary>
        private async Task DownloadCsvReports()
        {
            ShowLoader(true);

            ResponseData<Models.Models.Files.FileData> response;

            if (_useContactId)
            {
                response = await _networkDeviceUsageRemoteService.DownloadAllCsvReport(_currentSearchRequest);
            }
            else
            {
                response = await _networkDeviceUsageRemoteService.DownloadCsvReport(_currentSearchRequest);
            }
            if (response.IsSuccessful)
            {
                // The file is saved only on success. A failed response just hides the loader.
                await _downloadsManager.SaveFile(response.Data);
            }

            HideLoader();
        }

        #endregion Helpers
    }
}
