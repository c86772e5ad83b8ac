/*
 * Backs a paged, filterable list of network devices with multi-select, delete, add and
 * usage-report actions. On first navigation it loads the first page of devices and, for users with
 * the admin permission, account contacts at the same time; once both finish it builds the filter
 * folders. Each device request is built from shared paging fields, the current filter state
 * (contact id and MAC address) and the selected sort model. Applying a filter, refreshing or
 * deleting resets paging and reloads from the first page, while load-more appends pages using the
 * continuation token. Each device reports selection changes back through a callback, which keeps
 * the select-all checkbox, the expired-device warning and the bulk delete command's can-execute in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using SortDirection = GalroNex.Pantheon.Core.ViewModels.Filters.Sort.SortDirection;

namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    public sealed class NetworkDevicesViewModel : BaseListViewModel<NetworkDevice>
    {
        /// <summary>
        /// The constant's value is its own name, and it is sent as the SortBy value for the two
        /// description sort options.
        /// </summary>
        private const string DeviceDescription = nameof(DeviceDescription);
        /// <summary>
        /// Page size sent with every device request.
        /// </summary>
        private readonly int _nextPageLimit = 10;
        private readonly INetworkDeviceRemoteService _networkDeviceRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IAccountCoordinator _accountCoordinator;
        private readonly IBenefitsRemoteService _benefitsRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly IAddCardCoordinator _addCardCoordinator;
        /// <summary>
        /// Read once in the constructor. It decides whether the contact filter is locked to the
        /// current user, whether contacts are fetched, and whether the MAC address folder is
        /// offered.
        /// </summary>
        private readonly bool _hasAdminPermission;

        private bool _isSelectAllCheckboxChecked;
        private bool _canDeleteNetworkDevices;
        private bool _canEditNetworkDevice;
        private bool _isWarningToastVisible;
        private bool _isUserEntitledToInternet;
        private bool _canAddNetworkDevice;
        /// <summary>
        /// Set after a successful delete or after arriving with RefreshNeeded. On back navigation
        /// it passes RefreshNeeded on, so the previous page reloads too.
        /// </summary>
        private bool _isPageToBeRefreshed;
        private bool _isLoadingMore;
        /// <summary>
        /// Becomes true the first time a filter is applied and is never cleared, so NoResultsText
        /// can tell "filtered to nothing" apart from "no devices at all".
        /// </summary>
        private bool _filterApplied;
        /// <summary>
        /// Page number sent with device requests. GetNetworkDevicesAsync resets it to 0 before the
        /// first request, so the initial 1 is never sent. It grows by one after each response that
        /// carries a continuation token.
        /// </summary>
        private int _page = 1;
        /// <summary>
        /// Contact paging cursor. GetContactRequest asks for _currentPage + 1, and _totalPages from
        /// the last contact response limits how far ExecuteLoadMoreContactsCommand goes.
        /// </summary>
        private int _currentPage;
        private int _totalPages;
        /// <summary>
        /// Continuation token from the last device response. A null value means there are no
        /// further pages and turns CanLoadMore off.
        /// </summary>
        private string _continuationToken;
        private NetworkDevicesFilterState _filterState;
        /// <summary>
        /// The last device request sent. GetMoreNetworkDevicesAsync compares its Page with _page so
        /// it does not request the same page twice.
        /// </summary>
        private NetworkDevicesRequest _request;
        private ObservableRangeCollection<Contact> _contacts;
        /// <summary>
        /// Cached after the first successful fetch, so later add attempts skip the remote call.
        /// </summary>
        private List<PaymentMethodType> _paymentMethodTypes;
        /// <summary>
        /// Built after the initial load and handed to every FilterConfig that ResetFilter creates.
        /// </summary>
        private List<FilterFolder> _filterFolders;

        public NetworkDevicesViewModel(
            IBaseService baseService,
            INetworkDeviceRemoteService networkDeviceRemoteService,
            IContactRemoteService contactRemoteService,
            IAccountCoordinator accountCoordinator,
            IBenefitsRemoteService benefitsRemoteService,
            IPaymentRemoteService paymentRemoteService,
            IAddCardCoordinator addCardCoordinator)
            : base(baseService)
        {
            _networkDeviceRemoteService = networkDeviceRemoteService;
            _contactRemoteService = contactRemoteService;
            _accountCoordinator = accountCoordinator;
            _benefitsRemoteService = benefitsRemoteService;
            _paymentRemoteService = paymentRemoteService;
            _addCardCoordinator = addCardCoordinator;
            HasBottomNavigationBar = true;
            // Without the read permission, OnNavigatedToAsync only hides the loader and loads
            // nothing.
            NoAccess = !UserContext.HasPermission(UserContextConstants.FeatureMap.AccountPortalAccountManagementNetworkDeviceAccountingRead);
            // Either the guest-portal or the account-portal create permission enables adding.
            CanAddNetworkDevice = UserContext.HasPermission(UserContextConstants.FeatureMap.GuestPortalCompanyNetworkDeviceManagementNetworkDeviceCreate) ||
                                  UserContext.HasPermission(UserContextConstants.FeatureMap.AccountPortalAccountManagementNetworkDeviceCreate);
            CanEditNetworkDevice = UserContext.HasPermission(UserContextConstants.FeatureMap.GuestPortalNetworkDeviceManagementNetworkDeviceUpdate) ||
                                   UserContext.HasPermission(UserContextConstants.FeatureMap.AccountPortalAccountManagementNetworkDeviceUpdate);
            // Bulk delete depends only on the guest-portal delete permission.
            CanDeleteNetworkDevices = UserContext.HasPermission(UserContextConstants.FeatureMap.GuestPortalNetworkDeviceManagementNetworkDeviceDelete);
            _hasAdminPermission = UserContext.HasPermission(UserContextConstants.FeatureMap.GuestPortalNetworkDeviceManagementNetworkDeviceAny);
            Contacts = new ObservableRangeCollection<Contact>();
            _filterState = new NetworkDevicesFilterState();
            // Users without the admin permission are pinned to their own contact id, so every
            // device request is scoped to their devices.
            if (!_hasAdminPermission)
            {
                AddContactFilter(UserContext.ContactId);
            }

            SetSortModel();
            SelectAllCommand = new Command(ExecuteSelectAll);
            EditItemCommand = new CustomAsyncCommand<NetworkDevice>(ExecuteEditCommand);
            AddNetworkDeviceCommand = new CustomAsyncCommand(ExecuteAddCommand);
            // Enabled only while a selected device is not expired.
            // RefreshSelectedNetworkDeviceState raises CanExecuteChanged so the button follows
            // selection changes.
            DeleteNetworkDevicesCommand = new CustomAsyncCommand(
                ExecuteDeleteNetworkDevicesCommand,
                () => CanExecuteDeleteNetworkDevicesCommand);
            DeleteNetworkDeviceCommand = new CustomAsyncCommand<NetworkDevice>(ExecuteDeleteNetworkDeviceCommand);
            ShowUsageReportCommand = new CustomAsyncCommand(ExecuteShowUsageReportCommand);
            LoadMoreContactsCommand = new CustomAsyncCommand<CancellationToken>(ExecuteLoadMoreContactsCommand);
        }

        public ICommand SelectAllCommand { get; }

        public IAsyncCommand<NetworkDevice> EditItemCommand { get; }

        public IAsyncCommand AddNetworkDeviceCommand { get; }

        public IAsyncCommand DeleteNetworkDevicesCommand { get; }

        public IAsyncCommand<NetworkDevice> DeleteNetworkDeviceCommand { get; }
        
        public IAsyncCommand ShowUsageReportCommand { get; }
        
        public IAsyncCommand<CancellationToken> LoadMoreContactsCommand { get; }

        public bool IsAnyNetworkDeviceSelected => Items.Any(item => item.IsSelected);

        public int FiltersCount => _filterState.FiltersApplied;

        public string NoResultsText
        {
            get
            {
                // Shows the "no results" text only when a filter has been applied and is still
                // counted. Otherwise it shows the empty-account message.
                return _filterApplied && FiltersCount > 0
                    ? Translator[StringConstants.NoResultsFound]
                    : Translator[StringConstants.NoDevicesInYourAccountMessage];
            }
        }

        public bool IsSelectAllCheckboxChecked
        {
            get => _isSelectAllCheckboxChecked;
            set
            {
                // Selecting or clearing every item runs only when the value actually changes
                // through this setter. Code that must update the checkbox without touching the
                // items writes _isSelectAllCheckboxChecked directly and raises the notification
                // itself.
                if (SetProperty(ref _isSelectAllCheckboxChecked, value))
                {
                    ExecuteSelectAllCommand();
                }
            }
        }

        public ObservableRangeCollection<Contact> Contacts
        {
            get => _contacts;
            set => SetProperty(ref _contacts, value);
        }

        public NetworkDevice SelectedNetworkDevice
        {
            // The getter always returns null. The setter toggles the IsSelected flag of the device
            // it receives and raises a change for Items.
            get => null;
            set
            {
                value.IsSelected = !value.IsSelected;
                OnPropertyChanged(nameof(Items));
            }
        }
        
        public bool IsLoadingMore
        {
            get => _isLoadingMore;
            set => SetProperty(ref _isLoadingMore, value);
        }
        
        public bool CanDeleteNetworkDevices
        {
            get => _canDeleteNetworkDevices;
            set => SetProperty(ref _canDeleteNetworkDevices, value);
        }

        public bool CanAddNetworkDevice
        {
            get => _canAddNetworkDevice;
            set => SetProperty(ref _canAddNetworkDevice, value);
        }

        public bool CanEditNetworkDevice
        {
            get => _canEditNetworkDevice;
            set => SetProperty(ref _canEditNetworkDevice, value);
        }

        public bool IsWarningToastVisible
        {
            get => _isWarningToastVisible;
            set => SetProperty(ref _isWarningToastVisible, value);
        }

        /// <summary>
        /// Expired devices are excluded, because the bulk delete only sends non-expired ids.
        /// </summary>
        private bool CanExecuteDeleteNetworkDevicesCommand => Items.Any(item => item.IsSelected && !item.IsExpired);

        public override Task InitializeAwareAsync(Navigation.INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden by OnNavigatedToAsync, either after the first load
            // or right away when NoAccess is set.
            ShowLoader();
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedFromAsync(Navigation.INavigationParameters navigationParameters)
        {
            // Only back navigation carries the refresh request to the previous page.
            if (_isPageToBeRefreshed && navigationParameters.NavigationMode == Navigation.NavigationMode.Back)
            {
                navigationParameters.Add(NavigationConstants.RefreshNeeded, true);
            }

            await base.OnNavigatedFromAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(Navigation.INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            if (NoAccess)
            {
                HideLoader();
                return;
            }

            // Later visits skip the full load. If RefreshNeeded arrives, this page reloads and
            // also marks itself, so the request passes further back on its next back navigation.
            if (Initialized)
            {
                if (navigationParameters.ContainsKey(NavigationConstants.RefreshNeeded))
                {
                    _isPageToBeRefreshed = true;
                    await GetNetworkDevicesAsync(true, cancellationToken);
                }

                return;
            }

            // A contact id passed in navigation replaces the contact filter, including the one set
            // for non-admin users in the constructor.
            if (navigationParameters.TryGetValue(NavigationConstants.ContactId, out string id))
            {
                AddContactFilter(id);
            }

            // The device fetch and the contact fetch run at the same time. BuildFilterFolders
            // waits for both because its HasMoreOptions reads Contacts.Count.
            var tasks = new List<Task>
            {
                GetNetworkDevicesAsync(false, cancellationToken)
            };
            if (_hasAdminPermission)
            {
                tasks.Add(GetAllContacts(cancellationToken));
            }

            await Task.WhenAll(tasks);
            BuildFilterFolders();
            HideLoader();
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Ignores a refresh while another refresh is still running.
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;
                await GetNetworkDevicesAsync(false);
                // Resetting the contact cursor to 0 makes GetAllContacts request page 1 again and
                // replace the list, rather than continuing from the old cursor.
                _currentPage = 0;
                await GetAllContacts();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
            }
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            // Load-more is skipped while a pull-to-refresh is in progress.
            if (IsRefreshing)
            {
                return;
            }

            IsLoadingMore = true;
            await GetMoreNetworkDevicesAsync(false);
            IsLoadingMore = false;
        }

        public override async Task ExecuteOpenSortCommand(bool setSortModel = true)
        {
            // Always passes false to the base class, whatever argument it receives. The sort
            // models are set up once, in the constructor.
            await base.ExecuteOpenSortCommand(false);
        }

        /// <summary>
        /// Reloads from the first device page with the loader shown. The cancellation token is not
        /// passed on.
        /// </summary>
        protected override async Task ReloadData(CancellationToken cancellationToken = default)
        {
            await GetNetworkDevicesAsync(true);
        }

        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState the folders start from an empty state. Otherwise they start from the
            // state currently applied.
            var filterState = clearState ? new NetworkDevicesFilterState() : _filterState;
            var filterConfig = new FilterConfig(filterState)
            {
                Folders = _filterFolders,
                Reducer = (state, action) =>
                {
                    // The reducer writes into the state object it receives and returns that same
                    // object. A state of any other type throws.
                    var request = state as NetworkDevicesFilterState;
                    if (request == null)
                    {
                        throw new ArgumentException(StringConstants.FilterStateArgumentExceptionErrorMessage);
                    }

                    // Keys come from FoldersKeys. Index 0 is the contact folder and index 1 is the
                    // MAC folder, matching BuildFilterFolders. Picking the "All" item, whose Item
                    // is null, stores a null contact id.
                    if (action.Key == filterState.FoldersKeys[0] &&
                        action is SingleSelectFilterAction singleSelectFilterAction)
                    {
                        request.SelectedContactId = singleSelectFilterAction.SelectedItem?.Item?.ToString();
                    }

                    if (action.Key == filterState.FoldersKeys[1] &&
                        action is MacAddressFilterAction macAddressFilterAction)
                    {
                        request.MacAddress = macAddressFilterAction.MacAddress;
                    }

                    return request;
                },
                ApplyFilterCommand = ApplyFilterCommand,
                ResetFilter = ResetFilter
            };
            return filterConfig;
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // No reload when the contact and MAC both match the current state. A null state also
            // matches when both current values are null.
            var newFilterState = filterState as NetworkDevicesFilterState;
            if (newFilterState?.SelectedContactId == _filterState.SelectedContactId &&
                newFilterState?.MacAddress == _filterState.MacAddress)
            {
                return;
            }

            // A null state with nothing applied only clears the two fields and does not reload.
            if (newFilterState == null && _filterState.FiltersApplied == 0)
            {
                _filterState.SelectedContactId = null;
                _filterState.MacAddress = null;
                return;
            }

            // A null state with filters applied falls through here. It is replaced by an empty
            // state and the list reloads without filters.
            _filterApplied = true;
            _filterState = newFilterState ?? new NetworkDevicesFilterState();
            OnPropertyChanged(nameof(FiltersCount));
            OnPropertyChanged(nameof(NoResultsText));
            await GetNetworkDevicesAsync(true);
        }
        
        public IEnumerable<FilterItem> UsersItemSouceFetcher(FilterState state)
        {
            // Returns the items for the contact folder. It throws for any state type other than
            // NetworkDevicesFilterState.
            if (state is not NetworkDevicesFilterState filterState)
            {
                throw new ArgumentException(StringConstants.FilterStateArgumentExceptionErrorMessage);
            }

            // Users without the admin permission see only themselves, always preselected, so they
            // cannot choose another contact.
            if (!_hasAdminPermission)
            {
                return new List<FilterItem>
                {
                    new()
                    {
                        Item = UserContext.ContactId,
                        Title =
                            UserContext.PersonalName.ToString(PersonalNameFormat.LastNameThenFirstName,
                                Translator.CurrentCultureInfo),
                        IsSelected = true
                    }
                };
            }
            
            // Admins get one item per loaded contact, named last name first. The item whose
            // ContactId equals the filter's contact id is marked as selected.
            var filterItems = Contacts.Select(contact => new FilterItem
            {
                Item = contact.ContactId,
                Title = contact.PersonalName.ToString(PersonalNameFormat.LastNameThenFirstName, Translator.CurrentCultureInfo),
                IsSelected = filterState.SelectedContactId == contact.ContactId
            }).ToList();

            // The "All" entry goes first with a null Item, which the reducer turns into a null
            // contact id. It is selected when the state counts no applied filters.
            filterItems.Insert(0, new FilterItem
            {
                Title = Translator[StringConstants.All],
                Item = null,
                IsSelected = filterState.FiltersApplied == 0
            });
            return filterItems;
        }
        
        /// <summary>
        /// Updates the filter and its bindings but does not fetch. The caller has to load or reload
        /// devices afterwards.
        /// </summary>
        private void AddContactFilter(string id)
        {
            _filterState.SelectedContactId = id;
            OnPropertyChanged(nameof(FiltersCount));
            OnPropertyChanged(nameof(NoResultsText));
        }

        private void SetSortModel()
        {
            // Four options: date added ascending (the default), date added descending, description
            // ascending and description descending.
            SortModels = new List<SortModel>
            {
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator[StringConstants.DateAddedLabel],
                        Value = StringConstants.CreatedOn
                    },
                    SortDirection.Ascending)
                {
                    IsSelected = true
                },
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator[StringConstants.DateAddedLabel],
                        Value = StringConstants.CreatedOn
                    },
                    SortDirection.Descending),
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator[StringConstants.DeviceDescription],
                        Value = DeviceDescription
                    },
                    SortDirection.Ascending),
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator[StringConstants.DeviceDescription],
                        Value = DeviceDescription
                    },
                    SortDirection.Descending),
            };
            // Takes the default option, the only one created with IsSelected set.
            SortModel = SortModels.First(item => item.IsSelected);
        }

        private void BuildFilterFolders()
        {
            // The contact folder always exists. It offers more options only when more than one
            // contact is loaded, which is why this runs after contacts are fetched.
            _filterFolders = new List<FilterFolder>
            {
                new SingleSelectFilterFolder
                {
                    Title = Translator[StringConstants.DateAddedLabel],
                    Key = _filterState.FoldersKeys[0],
                    ItemSourceFetcher = UsersItemSouceFetcher,
                    HasMoreOptions = Contacts.Count > 1
                }
            };

            // The MAC address search folder is added only for users with the admin permission.
            if (_hasAdminPermission)
            {
                _filterFolders.Add(new MacAddressFilterFolder
                {
                    Title = Translator[StringConstants.SearchDeviceMac],
                    Key = _filterState.FoldersKeys[1],
                    MacAdressSelector = state =>
                    {
                        return state is not NetworkDevicesFilterState request
                            ? throw new ArgumentException(StringConstants.FilterStateArgumentExceptionErrorMessage)
                            : request.MacAddress;
                    }
                });
            }
        }

        /// <summary>
        /// Requests the contact page after _currentPage and replaces Contacts with it. If pages
        /// remain, it fetches one more through LoadMoreContactsCommand. Example: page 1 of 3
        /// arrives, 1 &lt;= 3, so page 2 is appended and _currentPage becomes 2. A failed or empty
        /// response leaves the existing contacts unchanged.
        /// </summary>
        private async Task GetAllContacts(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => _contactRemoteService.GetPagedAccountContacts(GetContactRequest(), cancellationToken));
            if (!response.IsSuccessful || response.Data is null)
            {
                return;
            }
            var contacts = response.Data.Results?.ToList() ?? new List<Contact>();
            _currentPage = response.Data.Page;
            _totalPages = response.Data.TotalPages;
            // The bound collection is replaced on the main thread.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                Contacts.ReplaceRange(contacts);
                OnPropertyChanged(nameof(Contacts));
            });
            
            // When _currentPage equals _totalPages this still calls the command, but its own guard
            // returns without a request.
            if (_currentPage <= _totalPages)
            {
                await LoadMoreContactsCommand.ExecuteAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Restarts paging from page 0 with no token and fetches the first page. It wires each
        /// row's selection callback, replaces Items, unchecks select-all and stores the next token.
        /// When a token comes back, _page becomes 1, so the next load-more requests page 1.
        /// </summary>
        private async Task GetNetworkDevicesAsync(bool showLoader = false, CancellationToken cancellationToken = default)
        {
            if (showLoader)
            {
                ShowLoader(false);
            }

            _page = 0;
            _continuationToken = null;
            RefreshSelectedNetworkDeviceState();
            // Clearing _request makes any load-more that runs during this fetch stop at its null
            // check. ProcessNetworkDevicesRequest sets it again.
            _request = null;
            var response = await ProcessNetworkDevicesRequest(cancellationToken);
            if (showLoader)
            {
                HideLoader();
            }

            // On failure the current Items and paging fields stay as they were, apart from the
            // reset page, token and request.
            if (!response.IsSuccessful || response.Data is null)
            {
                return;
            }

            var rows = response.Data.NetworkDevices.ToList();
            // Without the callback, ticking a row would not update select-all, the warning toast
            // or the delete button.
            rows.ForEach(row => row.SelectionChanged = OnNetworkDeviceSelectionChanged);
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // Writes the field rather than the property so the setter does not run
                // select/deselect over the new rows.
                _isSelectAllCheckboxChecked = false;
                OnPropertyChanged(nameof(IsSelectAllCheckboxChecked));
                // The replace is skipped only when both the old and the new list are empty.
                if (Items.Any() || rows.Any())
                {
                    Items.ReplaceRange(rows);
                }

                RefreshSelectedNetworkDeviceState();
            });
            _continuationToken = response.Data.ContinuationToken;
            // A non-null token means another page exists.
            CanLoadMore = _continuationToken is { };
            if (CanLoadMore)
            {
                _page += 1;
            }
        }

        private async Task GetMoreNetworkDevicesAsync(bool showLoader = true)
        {
            if (showLoader)
            {
                ShowLoader(false);
            }

            // Stops when no request has been made yet or when _page has not moved since the last
            // request. Example: the first page returns no token, so _page stays 0, equal to
            // _request.Page, and no further call is made.
            if (_request is null || _request.Page == _page)
            {
                return;
            }

            var response = await ProcessNetworkDevicesRequest();
            if (showLoader)
            {
                HideLoader();
            }

            if (!response.IsSuccessful || response.Data is null)
            {
                return;
            }

            var rows = response.Data.NetworkDevices.ToList();
            // When select-all is on, appended rows arrive already selected, so the checkbox still
            // means "everything loaded is selected".
            if (rows.Any() && IsSelectAllCheckboxChecked)
            {
                rows.ForEach(row => row.IsSelected = true);
            }

            rows.ForEach(row => row.SelectionChanged = OnNetworkDeviceSelectionChanged);
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // Rows are appended, not replaced, on the main thread. The selection bindings are
                // then refreshed for the new items.
                Items.AddRange(rows);
                RefreshSelectedNetworkDeviceState();
            });
            _continuationToken = response.Data.ContinuationToken;
            if (_continuationToken is { })
            {
                _page += 1;
            }

            // A null token turns CanLoadMore off. _page is then left unchanged, so the guard above
            // blocks repeats.
            CanLoadMore = _continuationToken is { };
        }

        /// <summary>
        /// Stores the request in _request before sending it, so GetMoreNetworkDevicesAsync can
        /// compare its Page.
        /// </summary>
        private async Task<ResponseData<NetworkDevicesResponse>> ProcessNetworkDevicesRequest(CancellationToken cancellationToken = default)
        {
            _request = GetDefaultRequest();
            return await ProcessRequest(() => _networkDeviceRemoteService.GetFilteredNetworkDevices(_request, cancellationToken));
        }
        
        /// <summary>
        /// Combines the paging fields, the current filters and the chosen sort. The sort direction
        /// is upper-cased before it is sent.
        /// </summary>
        private NetworkDevicesRequest GetDefaultRequest()
        {
            return new NetworkDevicesRequest
            {
                Page = _page,
                PageSize = _nextPageLimit,
                ContinuationToken = _continuationToken,
                MacAddress = _filterState.MacAddress,
                SortBy = SortModel.SortCriteria.Value,
                SortDirection = SortModel.SortDirection.Value.ToUpperInvariant(),
                ContactId = _filterState.SelectedContactId,
            };
        }

        private async Task<ResponseData> DeleteAllNetworkDevices()
        {
            // Deletes by the current contact filter, which may be null, rather than by device ids.
            return await _networkDeviceRemoteService.DeleteAllNetworkDevices(_filterState.SelectedContactId);
        }

        /// <summary>
        /// Updates the entitlement flag only on a successful response with data. Otherwise the
        /// previous value stays, which is false until a success arrives.
        /// </summary>
        private async Task GetInternetAccessEntitlementAsync()
        {
            ShowLoader();

            var response = await ProcessRequest(GetEntitlementAsync, null, false);
            if (response.IsSuccessful && response.Data != null)
            {
                _isUserEntitledToInternet = response.Data.IsEntitleToInternet;
            }

            HideLoader();
        }

        private Task<ResponseData<Models.Models.Benefits.InternetAccessEntitlement>> GetEntitlementAsync()
        {
            return _benefitsRemoteService.GetInternetAccessEntitlement();
        }

        private async Task<ResponseData> GetPaymentMethods()
        {
            // Once methods are cached, a response with status 200 is returned without calling the
            // service.
            if (_paymentMethodTypes is not null)
            {
                return new ResponseData
                {
                    StatusCode = 200
                };
            }
            
            var response = await _paymentRemoteService.GetAvailableCompanyPaymentMethods(PaymentMethodsLocationType.All);

            if (response.IsSuccessful && response.Data is not null)
            {
                // Only a successful response fills the cache. After a failure the field stays
                // null, so the next call retries.
                _paymentMethodTypes = response.Data.ToList();
            }

            return response;
        }

        /// <summary>
        /// Runs whenever a single device's selection changes. Deselecting one item unchecks
        /// select-all, and selecting the last unselected item checks it. Both use the field
        /// directly, so the other items are not changed. The warning shows while any selected
        /// device is expired.
        /// </summary>
        private void OnNetworkDeviceSelectionChanged(NetworkDevice networkDevice)
        {
            if (IsSelectAllCheckboxChecked && !networkDevice.IsSelected)
            {
                _isSelectAllCheckboxChecked = false;
                OnPropertyChanged(nameof(IsSelectAllCheckboxChecked));
            }
            else if (!IsSelectAllCheckboxChecked && networkDevice.IsSelected &&
                     Items.All(nd => nd.IsSelected))
            {
                _isSelectAllCheckboxChecked = true;
                OnPropertyChanged(nameof(IsSelectAllCheckboxChecked));
            }

            IsWarningToastVisible = Items.Any(nd => nd.IsSelected && nd.IsExpired);
            RefreshSelectedNetworkDeviceState();
        }

        private void ExecuteSelectAll()
        {
            // Goes through the property so the setter runs ExecuteSelectAllCommand.
            IsSelectAllCheckboxChecked = !IsSelectAllCheckboxChecked;
        }

        private void ExecuteSelectAllCommand()
        {
            // Unchecking clears the items only when every item is selected. If some were already
            // unselected, the individual selections are kept.
            if (Items.Any(nd => !nd.IsSelected) && !IsSelectAllCheckboxChecked)
            {
                return;
            }

            foreach (var item in Items)
            {
                item.IsSelected = IsSelectAllCheckboxChecked;
            }
            
            IsWarningToastVisible = Items.Any(nd => nd.IsExpired && nd.IsSelected);
            RefreshSelectedNetworkDeviceState();
        }

        /// <summary>
        /// Re-raises the bindings and the delete command's can-execute that depend on selection.
        /// </summary>
        private void RefreshSelectedNetworkDeviceState()
        {
            OnPropertyChanged(nameof(IsAnyNetworkDeviceSelected));
            OnPropertyChanged(nameof(IsSelectAllCheckboxChecked));
            DeleteNetworkDevicesCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteEditCommand(NetworkDevice data)
        {
            // Stops when the account coordinator reports the account as suspended or blocked.
            if (await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(true))
            {
                return;
            }

            var parameters = new Navigation.NavigationParameters
            {
                { NavigationConstants.NetworkDevice, data }
            };
            await NavigationService.NavigateAsync<EditNetworkDevicePageViewModel>(parameters);
        }

        private async Task ExecuteAddCommand()
        {
            if (await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(true))
            {
                return;
            }

            // The entitlement is checked first. Entitled users go straight to the add-device page,
            // and everyone else is offered to add a payment method.
            await GetInternetAccessEntitlementAsync();
            if (_isUserEntitledToInternet)
            {
                await NavigationService.NavigateAsync<AddNetworkDevicePageViewModel>();
                return;
            }

            // Payment methods are loaded before the popup, so the list can be passed on if the
            // user accepts.
            await GetPaymentMethods();
            var navigationParams = new Navigation.NavigationParameters
            {
                { NavigationConstants.Title, Translator[StringConstants.RemoveConfirmationMessage] },
                { NavigationConstants.SubTitle, Translator[StringConstants.NoInternetAccessAddPaymentMessage] },
                { NavigationConstants.BackButtonLabel, Translator[StringConstants.NotNow] },
                { NavigationConstants.NextButtonLabel, Translator[StringConstants.AddPaymentMethod] }
            };

            var shouldAddPaymentMethod = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParams);
            if (!shouldAddPaymentMethod)
            {
                return;
            }

            var paymentParams = new Navigation.NavigationParameters
            {
                { NavigationConstants.PaymentMethodTypes, _paymentMethodTypes },
                { NavigationConstants.SourcePage, GetType() }
            };
            // With available payment methods, the payment method picker opens. Otherwise the
            // add-card flow opens modally, marked as coming from network devices.
            if (!_paymentMethodTypes.IsNullOrEmpty())
            {
                await NavigationService.NavigateAsync<AddPaymentMethodPageViewModel>(paymentParams);
            }
            else
            {
                var addCardParams = new Navigation.NavigationParameters
                {
                    { NavigationConstants.IsModal, true },
                    { NavigationConstants.IsFromNetworkDevices, true }
                };
                await _addCardCoordinator.NavigateToAddCardPage(addCardParams, PaymentNavigationScenario.NetworkDevices, false, BillingAddressPageStatus.None);
            }
        }

        private async Task ExecuteDeleteNetworkDevicesCommand()
        {
            if (await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(true))
            {
                return;
            }

            var navigationParams = new Navigation.NavigationParameters
            {
                { NavigationConstants.Title, Translator[StringConstants.RemoveConfirmationMessage] },
                { NavigationConstants.SubTitle, Translator[StringConstants.DeleteSelectedDevicesConfirmationMessage] },
                { NavigationConstants.BackButtonLabel, Translator[StringConstants.Back] },
                { NavigationConstants.NextButtonLabel, Translator[StringConstants.RemoveButtonLabel] }
            };

            var shouldDelete = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParams);
            if (!shouldDelete)
            {
                return;
            }
            
            ShowLoader(true);
            var success = false;
            var actionType = ActionType.DeleteSelectedNetworkDevices;
            // When select-all is on and no MAC filter is set, one delete-all call scoped to the
            // contact filter is made. That call also covers devices not loaded yet. Otherwise only
            // loaded, selected, non-expired ids are sent.
            if (IsSelectAllCheckboxChecked && string.IsNullOrEmpty(_filterState.MacAddress))
            {
                var response = await ProcessRequest(DeleteAllNetworkDevices);
                success = response.IsSuccessful;
                actionType = ActionType.DeleteSelectedNetworkDevices;
            }
            else
            {
                var devicesToDelete = Items.Where(item => item.IsSelected && !item.IsExpired)
                    .Select(item => item.Id).ToList();
                var deleteResponse =
                    await ProcessRequest(async () => await _networkDeviceRemoteService.DeleteNetworkDevices(devicesToDelete));
                success = deleteResponse.IsSuccessful;
                // Telemetry counts the action as single when one id was sent, and as selected when
                // two or more were sent.
                actionType =
                    devicesToDelete.Count > 1 ? ActionType.DeleteSelectedNetworkDevices : ActionType.DeleteSingleNetworkDevice;
            }

            if (!success)
            {
                HideLoader();
                ToastService.Error(null, Translator[StringConstants.ThereWasProblemProcessingYourRequest]);
                return;
            }

            AnalyticsService.NetworkDeviceRemovedSucessTelemetry(actionType);
            // The page reloads from the first page without its own loader, since the delete loader
            // is still showing. The flag tells the previous page to refresh.
            _isPageToBeRefreshed = true;
            await GetNetworkDevicesAsync(false);
            HideLoader();
            ToastService.Success(null, Translator[StringConstants.DevicesRemoved]);
        }

        private async Task ExecuteDeleteNetworkDeviceCommand(NetworkDevice data)
        {
            if (await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(true))
            {
                return;
            }

            // The null check comes after the suspension check, so a blocked account is still
            // reported for a null argument.
            if (data is null)
            {
                return;
            }

            ShowLoader(true);
            var response = await ProcessRequest(async () =>
                await _networkDeviceRemoteService.DeleteNetworkDevices(new List<string> { data.Id }));
            if (!response.IsSuccessful)
            {
                HideLoader();
                ToastService.Error(null, Translator[StringConstants.ThereWasProblemProcessingYourRequest]);
                return;
            }

            AnalyticsService.NetworkDeviceRemovedSucessTelemetry(ActionType.DeleteSingleNetworkDevice);
            _isPageToBeRefreshed = true;
            await GetNetworkDevicesAsync(false);
            HideLoader();
            ToastService.Success(null, Translator[StringConstants.DevicesRemoved]);
        }
        
        private async Task ExecuteLoadMoreContactsCommand(CancellationToken cancellationToken = default)
        {
            // Stops once the last known page has been loaded.
            if (_currentPage >= _totalPages)
            {
                return;
            }

            var response = await _contactRemoteService.GetPagedAccountContacts(GetContactRequest(), cancellationToken);

            if (response.IsSuccessful)
            {
                // Appends one page. A null Data appends nothing and resets the cursor to 0.
                var contacts = response.Data is null ? new List<Contact>() : response.Data.Results.ToList();
                _currentPage = response.Data?.Page ?? 0;
                Contacts.AddRange(contacts);
                OnPropertyChanged(nameof(Contacts));
            }
        }
        
        private async Task ExecuteShowUsageReportCommand()
        {
            var navigationParams = new Navigation.NavigationParameters();
            // Uses the same all-devices rule as bulk delete and passes the contact filter.
            // Otherwise it passes the MAC addresses of the selected loaded devices, expired ones
            // included. That sequence is a deferred LINQ query over Items.
            if (IsSelectAllCheckboxChecked && string.IsNullOrEmpty(_filterState.MacAddress))
            {
                navigationParams[NavigationConstants.IsUsageReportForAllDevices] = true;
                navigationParams[NavigationConstants.ContactId] = _filterState.SelectedContactId;             
            }
            else
            {
                var devicesToGetUsage = Items.Where(item => item.IsSelected).Select(item => item.MacAddress);
                navigationParams[NavigationConstants.MacAddresses] = devicesToGetUsage;
            }
            
            await NavigationService.NavigateAsync<ViewUsageReportPageViewModel>(navigationParams);
        }
        
        private ContactSearchRequest GetContactRequest()
        {
            // Always asks for the page after the cursor. After a refresh resets it to 0, this
            // requests page 1.
            return new ContactSearchRequest
            {
                Page = _currentPage + 1
            };
        }
    }
}
