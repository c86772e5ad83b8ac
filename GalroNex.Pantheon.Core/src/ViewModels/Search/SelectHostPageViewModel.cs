/*
 * Lists contacts as selectable items, offers a name search with a separate suggestion list, and
 * sends the chosen contact back to the previous page. On arrival, OnNavigatedToAsync reads the
 * incoming host, return key, title and description, then LoadInitData fetches the first page of
 * contacts and replaces TeamMembers on the main thread. ExecuteLoadMoreCommand appends later pages
 * and shares the _currentPage and _totalPages counters with LoadInitData. Search text goes through
 * SearchCommandAction, ExecuteSearchTeamMembers and RefreshDataAsync into SuggestedTeamMembers and
 * tracks its own page in _searchPage. ChangeSelectedTeamMemberCommand marks a FilterItem as the
 * selection, and SelectTeamMemberCommand navigates back with the choice stored under ReturnKey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using PersonName = GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class SelectHostPageViewModel : BaseListViewModel
    {
        /// <summary>
        /// Page size sent with every contact request. It is also the fallback value of
        /// _lastPageNumberLoaded after a failed first load.
        /// </summary>
        private const int PageSize = 30;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IInputModeService _inputMode;
        private bool _hasDescription;
        private string _inputText;
        private string _description;
        /// <summary>
        /// _totalPages and _currentPage come from list responses and drive the paging checks.
        /// _searchPage belongs to search requests only. _lastPageNumberLoaded holds the page number
        /// of the first list response, and ExecuteLoadMoreCommand compares it with
        /// TeamMembers.Count.
        /// </summary>
        private int _totalPages;
        private int _currentPage;
        private int _searchPage;
        private int _lastPageNumberLoaded;
        private FilterItem _selectedHost;
        private ObservableRangeCollection<FilterItem> _teamMembers;
        private ObservableRangeCollection<TeamMemberModel> _suggestedTeamMembers;
        /// <summary>
        /// Set straight from the Host navigation parameter through TryGetValue's out argument.
        /// </summary>
        private ContactSimple _host;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _clearCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<string> _searchCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<TeamMemberModel> _selectTeamMemberCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICommand _changeSelectedTeamMemberCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _loadDataCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _returnKey;

        public SelectHostPageViewModel(IBaseService baseService,
                                    IContactRemoteService contactRemoteService,
                                    IInputModeService inputMode) : base(baseService)
        {
            _contactRemoteService = contactRemoteService;
            _inputMode = inputMode;

            TeamMembers = new ObservableRangeCollection<FilterItem>();
            ReturnKey = NavigationParameter.Host;

            _changeSelectedTeamMemberCommand = new Command<FilterItem>(ChangeSelectedTeamMemberCommandAction);
            // Runs ClearSelectedHost on the main thread. That method empties only the suggestion
            // list.
            _clearCommand = new CustomAsyncCommand(async () => await DeviceExtensions.InvokeOnMainThreadAsync(ClearSelectedHost));
            _searchCommand = new CustomAsyncCommand<string>(SearchCommandAction, CanExecuteSearchCommand);
            _selectTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(SelectTeamMemberCommandAction, CanExecuteSelectTeamMemberCommand);
            // The lambda calls LoadDataCommandAction with the default cancellation token, so this
            // load can't be cancelled.
            _loadDataCommand = new CustomAsyncCommand(() => LoadDataCommandAction());
        }

        public IAsyncCommand ClearCommand => _clearCommand;

        public IAsyncCommand<string> SearchCommand => _searchCommand;

        public IAsyncCommand<TeamMemberModel> SelectTeamMemberCommand => _selectTeamMemberCommand;

        public ICommand ChangeSelectedTeamMemberCommand => _changeSelectedTeamMemberCommand;

        public IAsyncCommand LoadDataCommand => _loadDataCommand;

        public string ReturnKey
        {
            get => _returnKey;
            private set { _returnKey = value; }
        }

        public ObservableRangeCollection<FilterItem> TeamMembers
        {
            get => _teamMembers;
            set => SetProperty(ref _teamMembers, value);
        }

        public ObservableRangeCollection<TeamMemberModel> SuggestedTeamMembers
        {
            get => _suggestedTeamMembers;
            set => SetProperty(ref _suggestedTeamMembers, value);
        }

        public FilterItem SelectedHost
        {
            get => _selectedHost;
            set => SetProperty(ref _selectedHost, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public bool HasDescription
        {
            get => _hasDescription;
            set => SetProperty(ref _hasDescription, value);
        }

        /// <summary>
        /// While IsRefreshing is true this is false; otherwise it follows IsBusy. Because the value
        /// is computed, OnIsBusyChanged and ExecuteRefreshCommand raise its change notification by
        /// hand.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;

        public override bool CanExecuteLoadMoreCommand()
        {
            return TeamMembers.Count > 0 && !IsBusy;
        }

        public bool CanExecuteSearchCommand(object g)
        {
            // The argument is ignored; search is enabled only once company setup is complete.
            return UserContext.IsCompanySetupCompleted;
        }

        public bool CanExecuteSelectTeamMemberCommand(object item)
        {
            // Enabled when a TeamMemberModel is passed as the parameter, or when there is none and
            // SelectedHost wraps an item. ChangeSelectedTeamMemberCommandAction calls
            // RaiseCanExecuteChanged so the binding re-evaluates this.
            return item is TeamMemberModel || SelectedHost?.Item is not null;
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden at the end of OnNavigatedToAsync, once the first
            // data load returns.
            ShowLoader();
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Pan mode applies while this page is shown. OnNavigatedFromAsync switches back to
            // resize mode.
            await _inputMode.SetPanWindowSoftInputModeAdjust();
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.TryGetValue(NavigationParameter.Host, out _host))
            {
                // A null host leaves SelectedHost unset, so no row starts out selected.
                if (_host is not null)
                {
                    // The host is wrapped as a TeamMemberModel so CreateFilterItem can match it by
                    // Id in the loaded list. The matching loaded item then replaces this temporary
                    // FilterItem as SelectedHost.
                    var selectedHost = new TeamMemberModel() { Id = _host.Id, PersonalName = _host.PersonalName };
                    SelectedHost = new FilterItem()
                    {
                        Item = selectedHost,
                        Title = selectedHost.PersonalName.ToString(PersonName.PersonalNameFormat.MR_LAST_NAME,
                                                                    Translator.CurrentCultureInfo),
                        IsSelected = true,
                    };
                }
            }

            //Return Key
            if (navigationParameters.TryGetValue(NavigationParameter.ReturnKey, out string returnKey))
            {
                ReturnKey = returnKey;
            }

            //Title
            if (navigationParameters.TryGetValue(NavigationParameter.Title, out string title))
            {
                Title = title;
            }

            if (
                navigationParameters.TryGetValue(NavigationParameter.Description, out string description))
            {
                Description = description;
                HasDescription = true;
            }

            await LoadInitData(cancellationToken);
            HideLoader();
        }

        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await _inputMode.SetResizeWindowSoftInputModeAdjust();
            await base.OnNavigatedFromAsync(navigationParameters);
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Drops overlapping refresh requests while one is running.
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;
                OnPropertyChanged(nameof(ShowLoadingIcon));

                await LoadInitData();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                // Reset in finally so the refresh spinner stops even if LoadInitData throws.
                IsRefreshing = false;
                OnPropertyChanged(nameof(ShowLoadingIcon));
            }
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            // Stops on pull-to-refresh, when the last page is reached, or when the list holds
            // fewer items than _lastPageNumberLoaded. For example, with _totalPages 3 and
            // _currentPage 3 nothing is requested.
            if (IsRefreshing || _currentPage >= _totalPages || TeamMembers.Count < _lastPageNumberLoaded)
            {
                return;
            }

            // GetDataAsync builds its request through BuildListRequest, which asks for
            // _currentPage + 1. _totalPages is not refreshed here.
            var response = await ProcessRequest(GetDataAsync);
            IEnumerable<TeamMemberModel> list;

            if (response.IsSuccessful && response.Data is not null)
            {
                list = response.Data.Results;
                // The page counter moves forward only on success. After a failure nothing is
                // appended and the next call asks for the same page again.
                _currentPage = response.Data.Page;
            }
            else
            {
                list = new List<TeamMemberModel>();
            }

            // Fire and forget: the method can return before the new items are in TeamMembers.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                TeamMembers.AddRange(list.Select(CreateFilterItem),
                    System.Collections.Specialized.NotifyCollectionChangedAction.Add);

                // Points SelectedHost at the list's own instance of the matching item, so later
                // IsSelected changes affect the displayed row.
                var teamMemberSelected = TeamMembers.FirstOrDefault(x => x.IsSelected);

                if (teamMemberSelected is not null)
                {
                    SelectedHost = teamMemberSelected;
                }
            });
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            OnPropertyChanged(nameof(ShowLoadingIcon));
        }

        private async Task LoadInitData(CancellationToken cancellationToken = default)
        {
            // This clears only the suggestions; TeamMembers is replaced below. Resetting
            // _currentPage makes BuildListRequest ask for page 1.
            ClearCollectionAction();
            _currentPage = 0;

            // When company setup is incomplete, no request is made and TeamMembers keeps its
            // current contents.
            if (!UserContext.IsCompanySetupCompleted)
            {
                return;
            }

            var response = await ProcessRequest(() => _contactRemoteService.GetContacts(BuildListRequest(), cancellationToken));

            IEnumerable<TeamMemberModel> list;

            if (response.IsSuccessful && response.Data is not null)
            {
                list = response.Data.Results;
                _totalPages = response.Data.TotalPages;
                _currentPage = response.Data.Page;
                _lastPageNumberLoaded = response.Data.Page;
            }
            else
            {
                list = new List<TeamMemberModel>();
                _totalPages = 0;
                _currentPage = 0;
                // After a failed load, _currentPage 0 is not below _totalPages 0, so load-more
                // stays blocked until a reload succeeds.
                _lastPageNumberLoaded = PageSize;
            }

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // The whole list is swapped in one call, unlike the AddRange used by load-more.
                TeamMembers.ReplaceRange(list.Select(x => CreateFilterItem(x)));

                var teamMemberSelected = TeamMembers.FirstOrDefault(x => x.IsSelected);

                if (teamMemberSelected is not null)
                {
                    SelectedHost = teamMemberSelected;
                }
            });
        }

        private async Task SearchCommandAction(string inputText)
        {
            _inputText = inputText;
            // Empty input clears the suggestions. Input of one or two characters, such as "ab",
            // leaves the previous suggestions untouched and sends no request.
            if (string.IsNullOrEmpty(inputText))
            {
                ClearCollectionAction();
            }

            if (_inputText.IsNullOrEmpty() is false && _inputText.Length >= 3)
            {
                await ExecuteSearchTeamMembers();
            }
        }

        private async Task SelectTeamMemberCommandAction(TeamMemberModel model)
        {
            //Prepare navigation parameters
            object teamMemberSelected = model ?? SelectedHost.Item;

            // An explicit model wins; a null parameter falls back to SelectedHost.Item. The value
            // goes under ReturnKey, which is the key the previous page reads.
            var navigationParameters = new NavigationParameters()
            {
                { ReturnKey, teamMemberSelected }
            };

            //Navigate
            await NavigationService.NavigateBackAsync(navigationParameters);
        }

        private void ChangeSelectedTeamMemberCommandAction(FilterItem item)
        {
            // Deselecting the old item first keeps at most one row marked as selected.
            if (SelectedHost is not null)
            {
                SelectedHost.IsSelected = false;
            }
            item.IsSelected = true;
            SelectedHost = item;
            SelectTeamMemberCommand.RaiseCanExecuteChanged();
        }

        private async Task LoadDataCommandAction(CancellationToken cancellationToken = default)
        {
            // Unlike the navigation path, the loader is hidden in finally, so a failed load can't
            // leave it showing.
            ShowLoader();

            try
            {
                await LoadInitData(cancellationToken);
            }
            finally
            {
                HideLoader();
            }
        }

        private void ClearCollectionAction()
        {
            // Assigns a new collection instead of clearing the old one, so bindings receive a
            // property change.
            SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
        }

        private async Task ExecuteSearchTeamMembers()
        {
            // Reset so BuildRequest asks for search page 1.
            _searchPage = 0;
            var response = await ProcessRequest(RefreshDataAsync);

            // Only Data is checked, not IsSuccessful. A null or empty result gives an empty
            // suggestion list.
            if (response.Data is not null && response.Data.Results.Any())
            {
                _searchPage = response.Data.Page;
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>(response.Data.Results);
            }
            else
            {
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
            }
        }

        private ContactSearchRequest BuildRequest()
        {
            // With text entered, the request filters by name and sorts ascending by PersonalName.
            // Otherwise it falls back to an unfiltered request for page _currentPage + 1.
            if (IsSearchValid())
            {
                return new ContactSearchRequest
                {
                    ContactName = _inputText,
                    SortBy = nameof(TeamMemberModel.PersonalName),
                    SortDirection = SortDirectionType.Ascending,
                    PageSize = PageSize,
                    Page = _searchPage + 1
                };
            }

            return new ContactSearchRequest()
            {
                PageSize = PageSize,
                Page = _currentPage + 1
            };
        }

        /// <summary>
        /// Unfiltered and unsorted. Page 1 follows the reset in LoadInitData, and the next page
        /// follows each successful load-more.
        /// </summary>
        private ContactSearchRequest BuildListRequest()
        {
            return new ContactSearchRequest()
            {
                PageSize = PageSize,
                Page = _currentPage + 1
            };
        }

        private bool IsSearchValid()
        {
            return !string.IsNullOrEmpty(_inputText);
        }

        private async Task<ResponseData<PagedList<TeamMemberModel>>> GetDataAsync()
        {
            var info = await _contactRemoteService.GetContacts(BuildListRequest());

            return info;
        }

        private FilterItem CreateFilterItem(TeamMemberModel model)
        {
            // Each load builds new FilterItem instances, so the selection is carried over by
            // comparing Ids with SelectedHost's item.
            return new FilterItem()
            {
                Item = model,
                Title = model.PersonalName.ToString(PersonName.PersonalNameFormat.MR_LAST_NAME,
                                                    Translator.CurrentCultureInfo),
                IsSelected = model.Id == (SelectedHost?.Item as TeamMemberModel)?.Id
            };
        }

        /// <summary>
        /// Empties only the suggestion list; SelectedHost is left as it is.
        /// </summary>
        private void ClearSelectedHost()
        {
            ClearCollectionAction();
        }

        private async Task<ResponseData<PagedList<TeamMemberModel>>> RefreshDataAsync()
        {
            // Uses BuildRequest, so the query carries the current search text when there is one.
            var info = await _contactRemoteService.GetContacts(BuildRequest());

            return info;
        }
    }
}
