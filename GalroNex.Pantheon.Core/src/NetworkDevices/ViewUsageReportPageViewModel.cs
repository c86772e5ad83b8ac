/*
 * Drives a network device usage report page. On first navigation it loads the account's centres
 * and the available time periods. The user then picks centres, a period and a usage type through
 * filter popups, which report each choice back to UpdateSelction through the filter reducer.
 * Running the report copies the current choices into the shared `request` object and builds one of
 * three chart layouts from the service response. The CSV download sends that same `request`, so it
 * reflects the last run rather than any choices made since. IsReportDataMatchingCurrentSelection
 * compares `request` with the current choices to decide whether the Run command is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.MultiSelect;
using GalroNex.Pantheon.Core.Common.Filters.SingleSelect;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.NetworkDevices
{
    public class ViewUsageReportPageViewModel : BaseViewModel
    {
        private readonly INetworkDeviceUsageRemoteService networkDeviceUsageRemoteService;
        private readonly IDownloadsManager downloadsManager;
        private readonly IAccountRemoteService accountRemoteService;

        /// <summary>
        /// Shared by RunReportExecuteAsync, which fills it, by the three loaders and the CSV
        /// download, which send it, and by IsReportDataMatchingCurrentSelection, which reads it
        /// back. Both lists start empty so the Count() and ordering calls made before the first run
        /// never see null.
        /// </summary>
        private readonly NetworkDeviceUsageRequest request =
            new NetworkDeviceUsageRequest
            {
                CentreNumbers = new List<int>(), MacAddresses = new List<string>()
            };

        private bool includeRoamingData;
        /// <summary>
        /// Set by any selection change, including the roaming toggle, and never cleared. It only
        /// switches NoResultsText from the prompt message to the no-data message.
        /// </summary>
        private bool hasSelectionChanged;
        /// <summary>
        /// When true, the service calls use their "All" variants, and the MSISDN received on
        /// navigation is sent as the request's ContactId.
        /// </summary>
        private bool isClientMobileDevice;
        /// <summary>
        /// Set to true only by SetTotalCharts after a successful response, and reset to false at
        /// the start of each run.
        /// </summary>
        private bool isReportRun;
        private bool hasItems;

        private double downloaded;
        private double total;
        private double uploaded;

        private int chartMaxX;

        private string mobileMsisdn;
        private DateTime timePeriod;
        private UsageType usageType;

        private IFilterReducer filterReducer;
        private IEnumerable<FilterFolder> filterFolders;
        /// <summary>
        /// These three collections start empty so the Centres text, the filter fetchers and
        /// UpdateSelction work before OnNavigatedToAsync has loaded anything.
        /// </summary>
        private IEnumerable<Centre> availableCentres = new List<Centre>();
        private IEnumerable<Centre> selectedCentres = new List<Centre>();
        private IEnumerable<DateTime> timePeriods = new List<DateTime>();
        private IEnumerable<ChartSerieItem> chartItems;

        public ViewUsageReportPageViewModel(
            IBaseService baseService,
            INetworkDeviceUsageRemoteService networkDeviceUsageRemoteService,
            IDownloadsManager downloadsManager,
            IAccountRemoteService accountRemoteService)
            : base(baseService)
        {
            this.networkDeviceUsageRemoteService = networkDeviceUsageRemoteService;
            this.downloadsManager = downloadsManager;
            this.accountRemoteService = accountRemoteService;

            // Set before InitFilters because the usage type filter items read UsageType once, when
            // they are built, to decide which one is preselected.
            UsageType = UsageType.Size;

            InitFilters();

            IncludeRoamingDataCommand = new Command(IncludeRoamingDataExecute);
            // CanRunReportExecute is evaluated again only when RaiseCanExecuteChanged is called.
            // This happens after each selection change and after each run.
            RunReportCommand = new CustomAsyncCommand(RunReportExecuteAsync, CanRunReportExecute);
            ManageCentresCommand = new CustomAsyncCommand(ManageCentresExecuteAsync);
            ManageTimePeriodCommand = new CustomAsyncCommand(ManageTimePeriodExecuteAsync);
            ManageUsageTypeCommand = new CustomAsyncCommand(ManageUsageTypeExecuteAsync);
            DownloadAsCsvCommand = new CustomAsyncCommand(DownloadAsCsvExecuteAsync);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            // Skips the loading when Initialized is already true, so returning to the page keeps
            // its loaded lists and current selection.
            if (Initialized) return;

            ShowLoader();

            // MAC addresses replace the initializer's empty list only when the parameter is
            // present and not empty.
            if (navigationParameters.TryGetValue<IEnumerable<string>>("MacAddresses",
                    out var macAddresses) && !macAddresses.IsNullOrEmpty())
            {
                request.MacAddresses = macAddresses;
            }

            if (navigationParameters.TryGetValue<bool>("IsClientMobilePlan", out var isClientPlan))
            {
                isClientMobileDevice = isClientPlan;
            }

            if (navigationParameters.TryGetValue<string>("MobileMsisdn", out var msisdn))
            {
                mobileMsisdn = msisdn;
            }

            ResponseData<IEnumerable<Centre>> accountCentresResponse = null;
            ResponseData<IEnumerable<DateTime>> availableTimePeriodsResponse = null;
            // ProcessRequests receives both fetches. Each lambda stores its response in a captured
            // local, and the code below reads those two locals afterwards.
            await ProcessRequests(new Func<Task<ResponseData>>[]
            {
                async () =>
                    accountCentresResponse =
                        await accountRemoteService.GetCentres(cancellationToken: cancellationToken),
                async () =>
                    availableTimePeriodsResponse =
                        await networkDeviceUsageRemoteService.GetAvailbleTimePeriods(cancellationToken)
            });

            // The first period the service returns becomes the preselected one. For example, if it
            // returns March, then February, then January, March is selected.
            if (availableTimePeriodsResponse.IsSuccessful && !availableTimePeriodsResponse.Data.IsNullOrEmpty())
            {
                timePeriods = availableTimePeriodsResponse.Data;
                TimePeriod = timePeriods.First();
            }

            if (accountCentresResponse.IsSuccessful && !accountCentresResponse.Data.IsNullOrEmpty())
            {
                // Materialised into a list so the filter fetcher and UpdateSelction enumerate the
                // same fixed set of centres on every call.
                availableCentres = accountCentresResponse.Data.ToList();
            }

            HideLoader();

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        /// <summary>
        /// Returns false until a run has succeeded. After that it matches only if the centres, the
        /// roaming flag, the period and the usage type all equal what was last sent. Example: if
        /// the request holds [7, 3] and the selected centres are numbered 3 and 7, both sort to [3,
        /// 7], and the result depends on the remaining three fields.
        /// </summary>
        public bool IsReportDataMatchingCurrentSelection
        {
            get
            {
                if (!isReportRun)
                {
                    return false;
                }

                // The count check catches selections whose sizes differ, including the case where
                // no centres are selected but the last run sent some.
                if (selectedCentres.Count() != request.CentreNumbers.Count())
                {
                    return false;
                }

                // Skipped when nothing is selected. In that case both sides have count zero,
                // because RunReportExecuteAsync sends an empty list when no centres are chosen.
                if (!selectedCentres.IsNullOrEmpty() &&
                    !request.CentreNumbers.OrderBy(x => x).SequenceEqual(selectedCentres.Select(x => x.CentreNumber)
                        .OrderBy(x => x)))
                {
                    return false;
                }

                // TimePeriod is compared as a full DateTime value, not just by month and year.
                return request.IncludeRoamingData == IncludeRoamingData &&
                       request.TimePeriod == TimePeriod &&
                       request.Type == UsageType;
            }
        }

        public System.Windows.Input.ICommand IncludeRoamingDataCommand { get; }
        public IAsyncCommand ManageCentresCommand { get; }
        public IAsyncCommand ManageTimePeriodCommand { get; }
        public IAsyncCommand ManageUsageTypeCommand { get; }
        public IAsyncCommand RunReportCommand { get; }
        public IAsyncCommand DownloadAsCsvCommand { get; }

        /// <summary>
        /// Shows the "select settings" prompt until the user changes something, then shows the "no
        /// data" message.
        /// </summary>
        public string NoResultsText => hasSelectionChanged ? Translator["NoNetworkDeviceReportDataKey"] : Translator["PleaseSelectAnyNetworkDeviceReportSettingsKey"];

        public string Centres
        {
            get
            {
                // No selected centres is shown as a translated placeholder. The report run then
                // sends an empty centre list.
                if(selectedCentres.IsNullOrEmpty())
                {
                    return Translator["EmployerMultipleCentresKey"];
                }
                else
                {
                    // Joins the selected centres' names, for example "North / South", in the order
                    // they appear in availableCentres.
                    return string.Join(" / ", selectedCentres.Select(x => x.Name).ToList());
                }
            }
        }

        public DateTime TimePeriod
        {
            get => timePeriod;
            set => SetProperty(ref timePeriod, value);
        }

        public UsageType UsageType
        {
            get => usageType;
            set
            {
                SetProperty(ref usageType, value);
                // ChartType is derived from UsageType, so its change notification is raised here
                // by hand.
                OnPropertyChanged(nameof(ChartType));
            }
        }

        public bool IncludeRoamingData
        {
            get => includeRoamingData;
            set
            {
                SetProperty(ref includeRoamingData, value);
                // Toggling roaming counts as a selection change. It refreshes the matching state
                // and can re-enable Run.
                hasSelectionChanged = true;
                OnPropertyChanged(nameof(NoResultsText));
                OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));
                RunReportCommand.RaiseCanExecuteChanged();
            }
        }

        public double Downloaded
        {
            get => downloaded;
            set => SetProperty(ref downloaded, value);
        }

        public double Total
        {
            get => total;
            set => SetProperty(ref total, value);
        }

        public double Uploaded
        {
            get => uploaded;
            set => SetProperty(ref uploaded, value);
        }

        public bool HasItems
        {
            get => hasItems;
            set => SetProperty(ref hasItems, value);
        }

        public int ChartMaxX
        {
            get => chartMaxX;
            set => SetProperty(ref chartMaxX, value);
        }

        /// <summary>
        /// Outgoing uses a vertical line chart, matching the per-device running totals built by
        /// SetRunningTotalUsageChart. Size and Incoming use a horizontal bar chart.
        /// </summary>
        public ChartType ChartType =>
            UsageType == UsageType.Outgoing
                ? ChartType.VerticalLine
                : ChartType.HorizontalBar;

        public IEnumerable<ChartSerieItem> ChartItems
        {
            get => chartItems;
            set => SetProperty(ref chartItems, value);
        }

        /// <summary>
        /// Called through the filter reducer when a popup applies a choice. Keys are compared with
        /// the nameof keys given to the folders in InitFilters. Each SelectedItem.Item is cast back
        /// to the type InitFilters stored in it: DateTime for the period, UsageType for the usage
        /// type, and int for a centre number.
        /// </summary>
        public void UpdateSelction(FilterAction filterAction)
        {
            if (filterAction is null)
            {
                return;
            }

            // A null action, or a null selection, returns before anything changes. An action with
            // an unknown key still reaches the notifications at the end.
            if (filterAction is SingleSelectFilterAction singleSelectFilterAction)
            {
                if (singleSelectFilterAction.SelectedItem is null)
                {
                    return;
                }

                if (singleSelectFilterAction.Key == nameof(TimePeriod))
                {
                    TimePeriod = (DateTime) singleSelectFilterAction.SelectedItem.Item;
                    hasSelectionChanged = true;
                    OnPropertyChanged(nameof(NoResultsText));
                }
                else if (singleSelectFilterAction.Key == nameof(UsageType))
                {
                    UsageType = (UsageType) singleSelectFilterAction.SelectedItem.Item;
                    hasSelectionChanged = true;
                    OnPropertyChanged(nameof(NoResultsText));
                }
            }
            else if (filterAction is MultiSelectFilterAction multiSelectFilterAction)
            {
                if (multiSelectFilterAction.SelectedItems is null)
                {
                    return;
                }

                if (multiSelectFilterAction.Key == nameof(Centres))
                {
                    // Distinct removes repeated centre numbers. The selection is rebuilt from
                    // availableCentres, so numbers with no matching centre are dropped. Example:
                    // selected numbers [5, 2, 5] with available centres [2, 5, 9] give the centres
                    // numbered 2 and 5, in that order.
                    var numbers = multiSelectFilterAction.SelectedItems.Select(x => (int) x.Item).Distinct().ToList();
                    selectedCentres = availableCentres.Where(x => numbers.Contains(x.CentreNumber)).ToList();
                    hasSelectionChanged = true;
                    OnPropertyChanged(nameof(NoResultsText));
                    OnPropertyChanged(nameof(Centres));
                }
            }

            // Refreshes the matching state and the Run command for every handled action, so Run
            // turns back off if the user re-selects the values of the last run.
            OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));
            RunReportCommand.RaiseCanExecuteChanged();
        }

        private void InitFilters()
        {
            // Built once, in the constructor. IsSelected reflects the UsageType at that moment,
            // which is Size.
            var usageTypeFilterItems = new List<FilterItem>
            {
                new FilterItem
                {
                    Item = UsageType.Size,
                    Title = Translator[UsageType.Size.GetDescription()],
                    IsSelected = UsageType == UsageType.Size
                },
                new FilterItem
                {
                    Item = UsageType.Outgoing,
                    Title = Translator[UsageType.Outgoing.GetDescription()],
                    IsSelected = UsageType == UsageType.Outgoing
                },
                new FilterItem
                {
                    Item = UsageType.Incoming,
                    Title = Translator[UsageType.Incoming.GetDescription()],
                    IsSelected = UsageType == UsageType.Incoming
                }
            };

            // Keys use nameof so ShowFilter and UpdateSelction find the same folders. The
            // ItemSourceFetcher lambdas read the fields each time they are called, so they include
            // centres and periods loaded after construction, and they mark the current selection.
            filterFolders = new List<FilterFolder>
            {
                new MultiSelectFilterFolder
                {
                    Title = Translator["EmployerKey"],
                    Key = nameof(Centres),
                    ItemSourceFetcher = _ => availableCentres.Select(centre => new FilterItem
                    {
                        Item = centre.CentreNumber, Title = centre.Name,
                        IsSelected = selectedCentres.Any(x => x.CentreNumber == centre.CentreNumber)
                    }).ToList(),
                    HasMoreOptions = availableCentres.Count() > 1
                },
                new SingleSelectFilterFolder
                {
                    Title = Translator["PeriodKey"],
                    Key = nameof(TimePeriod),
                    ItemSourceFetcher = _ => timePeriods.Select(timePeriod => new FilterItem
                    {
                        Item = timePeriod,
                        Title = timePeriod.ToLongMonthYearFormat(Translator.CurrentCultureInfo),
                        IsSelected = timePeriod == this.timePeriod
                    }),
                    HasMoreOptions = timePeriods.Count() > 1
                },
                new SingleSelectFilterFolder
                {
                    Title = Translator["UsageTypeKey"],
                    Key = nameof(UsageType),
                    ItemSourceFetcher = _ => usageTypeFilterItems,
                    HasMoreOptions = usageTypeFilterItems.Count > 1
                }
            };

            // Passed to every filter popup, so that popups report choices back through
            // UpdateSelction.
            filterReducer = new FilterReducer
            {
                Reducer = UpdateSelction
            };
        }

        private void IncludeRoamingDataExecute()
        {
            IncludeRoamingData = !IncludeRoamingData;
        }

        /// <summary>
        /// Run is enabled only while the current choices differ from the last successful run, or
        /// when no run has succeeded yet.
        /// </summary>
        private bool CanRunReportExecute() => !IsReportDataMatchingCurrentSelection;

        private async Task ManageCentresExecuteAsync()
        {
            await ShowFilter(nameof(Centres));
        }

        private async Task ManageTimePeriodExecuteAsync()
        {
            await ShowFilter(nameof(TimePeriod));
        }

        private async Task ManageUsageTypeExecuteAsync()
        {
            await ShowFilter(nameof(UsageType));
        }

        /// <summary>
        /// Finds the folder by key and opens the popup that matches its class. It passes the
        /// folder, the shared reducer and a null root. A key with no folder opens nothing.
        /// </summary>
        private async Task ShowFilter(string key)
        {
            var folder = filterFolders.FirstOrDefault(x => x.Key == key);
            if(folder is null)
            {
                return;
            }

            var parameters = new NavigationParameters
            {
                {"Folder", folder},
                {"FilterReducer", filterReducer},
                {"Root", null}
            };

            // Single-select is checked first and returns, so at most one popup is opened per call.
            if(folder is SingleSelectFilterFolder)
            {
                await PopupService.ShowPopup<SingleSelectFilterPopupViewModel>(parameters);
                return;
            }

            if(folder is MultiSelectFilterFolder)
            {
                await PopupService.ShowPopup<MultiSelectFilterPopupViewModel>(parameters);
            }
        }

        /// <summary>
        /// Copies the current choices into `request`, then loads the report for the chosen usage
        /// type. Finally it refreshes the matching state and the Run command.
        /// </summary>
        private async Task RunReportExecuteAsync()
        {
            ShowLoader(true);

            // With no centres picked, CentreNumbers is replaced with an empty list.
            if (!selectedCentres.IsNullOrEmpty())
            {
                // Selected centres are sent as a new list of their numbers, so `request` never
                // shares a list with selectedCentres.
                request.CentreNumbers = selectedCentres.Select(x => x.CentreNumber).ToList();
            }
            else
            {
                request.CentreNumbers = new List<int>();
            }

            request.IncludeRoamingData = IncludeRoamingData;
            request.TimePeriod = TimePeriod;
            request.Type = UsageType;

            // ContactId is set only for client mobile plans. Otherwise this view model leaves it
            // as it was.
            if (isClientMobileDevice)
            {
                request.ContactId = mobileMsisdn;
            }

            // Cleared before loading, so the selection does not count as matching while the
            // request runs or if it fails. This leaves Run available for a retry.
            isReportRun = false;
            OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));
            
            // Switches on the field that the UsageType setter writes. Any value other than the
            // three listed loads nothing, and isReportRun then stays false.
            switch (usageType)
            {
                case UsageType.Size:
                {
                    await LoadDataUsageReport(isClientMobileDevice);
                    break;
                }
                case UsageType.Incoming:
                {
                    await LoadInUsageReport(isClientMobileDevice);
                    break;
                }
                case UsageType.Outgoing:
                {
                    await LoadOutgoingUsageReport(isClientMobileDevice);
                    break;
                }
            }
            
            OnPropertyChanged(nameof(IsReportDataMatchingCurrentSelection));
            RunReportCommand.RaiseCanExecuteChanged();
            HideLoader();
        }

        /// <summary>
        /// The flag chooses between the "All" and the single-device service calls. On failure or
        /// null data nothing changes, and the previous totals and chart stay as they were.
        /// </summary>
        private async Task LoadDataUsageReport(bool isClientMobileDevice = false)
        {
            ResponseData<DailyUsageResponse>
                response = isClientMobileDevice
                    ? await networkDeviceUsageRemoteService.GetAllDailyReport(request)
                    : await networkDeviceUsageRemoteService.GetDailyReport(request);
            
            if (response.IsSuccessful && response.Data is not null)
            {
                // Updates the totals and HasItems before the check below. When the list is empty,
                // ChartItems keeps its previous value while HasItems becomes false.
                SetTotalCharts(response.Data,
                    !response.Data.Items.IsNullOrEmpty());

                if (HasItems)
                {
                    SetDailyUsageChart(response.Data.Items);
                }
            }
        }
        
        /// <summary>
        /// Same flow as LoadDataUsageReport, but uses the average daily report and builds an hourly
        /// chart.
        /// </summary>
        private async Task LoadInUsageReport(bool isClientMobileDevice = false)
        {
            ResponseData<AverageDailyUsageResponse>
                response = isClientMobileDevice
                    ? await networkDeviceUsageRemoteService.GetAllAverageDailyReport(request)
                    : await networkDeviceUsageRemoteService.GetAverageDailyReport(request);
            
            if (response.IsSuccessful && response.Data is not null)
            {
                SetTotalCharts(response.Data,
                    !response.Data.Items.IsNullOrEmpty());

                if (HasItems)
                {
                    SetHourlyUsageChart(response.Data.Items);
                }
            }
        }
        
        /// <summary>
        /// Same flow as LoadDataUsageReport, but uses the running total report and builds one
        /// series per device.
        /// </summary>
        private async Task LoadOutgoingUsageReport(bool isClientMobileDevice = false)
        {
            ResponseData<RunningTotalUsageResponse>
                response = isClientMobileDevice
                    ? await networkDeviceUsageRemoteService.GetAllRunningTotalReport(request)
                    : await networkDeviceUsageRemoteService.GetRunningTotalReport(request);
            
            if (response.IsSuccessful && response.Data is not null)
            {
                SetTotalCharts(response.Data,
                    !response.Data.Items.IsNullOrEmpty());

                if (HasItems)
                {
                    SetRunningTotalUsageChart(response.Data.Items);
                }
            }
        }

        /// <summary>
        /// Marks the report as run for IsReportDataMatchingCurrentSelection, and copies the three
        /// totals shared by all response types.
        /// </summary>
        private void SetTotalCharts(NetworkDeviceUsageResponse response, bool has)
        {
            isReportRun = true;
            HasItems = has;

            Downloaded = response.Downloaded;
            Uploaded = response.Uploaded;
            Total = response.Total;
        }

        private void SetDailyUsageChart(IList<DailyUseReportItem> items)
        {
            // One category per day of the selected month. For example, February 2024 gives 29
            // days.
            var daysInTimePeriod = DateTime.DaysInMonth(TimePeriod.Year, TimePeriod.Month);

            var sortedItems = items.OrderBy(x => x.Day);

            var chartItems = new List<ChartSerieItem>();
            var fromUnitChartItems = new ChartSerieItem
            {
                Label = Translator["FromUnitKey"],
                Color = Color.FromRgb(239, 130, 52),
                Items = new List<ChartDataItem>()
            };

            var toUnitChartItems = new ChartSerieItem
            {
                Label = Translator["ToUnitKey"],
                Color = Color.FromRgb(64, 140, 215),
                Items = new List<ChartDataItem>()
            };

            // Every day from 1 to the month length gets a point in both series, with 0 when no
            // item exists for that day. If a day appears more than once, the first entry is used.
            // Days outside that range are ignored.
            for (int day = 1; day <= daysInTimePeriod; day++)
            {
                var item = sortedItems.FirstOrDefault(x => x.Day == day);

                // The "from" series plots outgoing megabytes and the "to" series plots incoming
                // megabytes, with the same colours as the hourly chart.
                fromUnitChartItems.Items.Add(new ChartDataItem
                {
                    Category = day,
                    Value = item != null ? item.OutgoingUsageInMb : 0
                });

                toUnitChartItems.Items.Add(new ChartDataItem
                {
                    Category = day,
                    Value = item != null ? item.IncomingUsageInMb : 0
                });
            }

            chartItems.Add(fromUnitChartItems);
            chartItems.Add(toUnitChartItems);
            ChartMaxX = daysInTimePeriod;
            ChartItems = chartItems;
        }
        
        private void SetHourlyUsageChart(IList<AverageDailyUseReportItem> items)
        {
            // Hours 0 to 23 become categories 1 to 24. For example, hour 0 is plotted at 1 and
            // hour 23 at 24. Missing hours plot as 0.
            const int hoursInDay = 24;

            var sortedItems = items.OrderBy(x => x.Hour);
            
            var chartItems = new List<ChartSerieItem>();
            var fromUnitChartItems = new ChartSerieItem
            {
                Label = Translator["FromUnitKey"],
                Color = Color.FromRgb(239, 130, 52),
                Items = new List<ChartDataItem>()
            };

            var toUnitChartItems = new ChartSerieItem
            {
                Label = Translator["ToUnitKey"],
                Color = Color.FromRgb(64, 140, 215),
                Items = new List<ChartDataItem>()
            };

            for (int hour = 0; hour < hoursInDay; hour++)
            {
                var item = sortedItems.FirstOrDefault(x => x.Hour == hour);

                fromUnitChartItems.Items.Add(new ChartDataItem
                {
                    Category = hour + 1,
                    Value = item != null ? item.Outgoing : 0
                });

                toUnitChartItems.Items.Add(new ChartDataItem
                {
                    Category = hour + 1,
                    Value = item != null ? item.Incoming : 0
                });
            }

            chartItems.Add(fromUnitChartItems);
            chartItems.Add(toUnitChartItems);
            ChartMaxX = hoursInDay;
            ChartItems = chartItems;
        }
        
        /// <summary>
        /// Builds one series per item, labelled with its MAC address. Each series holds only the
        /// days present in its data, sorted by day and not filled with zeros. The x range still
        /// spans the whole month.
        /// </summary>
        private void SetRunningTotalUsageChart(IList<RunningTotalReportItem> items)
        {
            var daysInTimePeriod = DateTime.DaysInMonth(TimePeriod.Year, TimePeriod.Month);
            var chartItems = new List<ChartSerieItem>();

            foreach (var item in items)
            {
                var chartItem = new ChartSerieItem
                {
                    Label = item.MacAddress,
                    Items = new List<ChartDataItem>()
                };

                // Only the first two series get explicit colours. Any further series keep the
                // default Color of ChartSerieItem.
                if (items.IndexOf(item) == 0)
                {
                    chartItem.Color = Color.FromRgb(64, 140, 215);
                }
                else if (items.IndexOf(item) == 1)
                {
                    chartItem.Color = Color.FromRgb(239, 130, 52);
                }

                foreach (var dailyUsage in item.Data.OrderBy(x => x.Day))
                {
                    chartItem.Items.Add(new ChartDataItem
                    {
                        Category = dailyUsage.Day,
                        Value = dailyUsage.Value
                    });
                }

                chartItems.Add(chartItem);
            }

            ChartMaxX = daysInTimePeriod;
            ChartItems = chartItems;
        }

        /// <summary>
        /// Sends `request` as last filled by RunReportExecuteAsync. Before any run, it holds only
        /// the initial empty lists plus any MAC addresses from navigation. A failed response saves
        /// nothing, and the loader is hidden in both cases.
        /// </summary>
        private async Task DownloadAsCsvExecuteAsync()
        {
            ShowLoader(true);

            ResponseData<FileData> response;
            if (isClientMobileDevice)
            {
                response = await networkDeviceUsageRemoteService.DownloadAllCsvReport(request);
            }
            else
            {
                response = await networkDeviceUsageRemoteService.DownloadCsvReport(request);
            }

            if (response.IsSuccessful)
            {
                await downloadsManager.SaveFile(response.Data);
            }

            HideLoader();
        }
    }
}
