/*
 * Lets the user pick a host contact from a paged list fetched through the contact remote service,
 * with a separate list of search suggestions. Navigating to the page reads the optional parameters
 * (preselected contact, return key, title, description) and loads the first page.
 * ExecuteLoadMoreCommand then appends later pages, and Search fills SuggestedTeamMembers once the
 * term has three or more characters. The list and the suggestions keep separate page counters, and
 * SelectedHost is shared so items that arrive later can be marked as selected. SelectTeamMember
 * navigates back and hands the chosen host to the previous page under ReturnKey.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.NavigationRoutes;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Search
{
    public class SelectHostPageViewModel : BaseListViewModel
    {
        private readonly IContactRemoteService contactRemoteService;
        private readonly IInputModeService inputMode;
        private bool hasDescription;
        private string searchText;
        private string description;
        /// <summary>
        /// totalPages, currentPage and pageSize mirror the server paging of the host list and are
        /// refreshed on each load; currentPage is the last page received, and 0 means none yet.
        /// </summary>
        private int totalPages;
        private int currentPage;
        private int searchPage;
        private int pageSize;
        private FilterItem selectedHost;
        private ObservableRangeCollection<TeamMemberModel> suggestedTeamMembers;
        private ObservableRangeCollection<FilterItem> teamMembers;
        /// <summary>
        /// Filled by OnNavigatedToAsync when the caller passes a contact to preselect.
        /// </summary>
        private ContactSimple contact;
        private readonly IAsyncCommand clearCommand;
        private readonly IAsyncCommand<string> searchCommand;
        private readonly IAsyncCommand<TeamMemberModel> selectTeamMemberCommand;
        private readonly Command<FilterItem> changeSelectedTeamMemberCommand;
        private readonly IAsyncCommand loadDataCommand;

        public SelectHostPageViewModel(
            IBaseService baseService,
            IContactRemoteService contactRemoteService,
            IInputModeService inputMode) : base(baseService)
        {
            this.contactRemoteService = contactRemoteService;
            this.inputMode = inputMode;
            TeamMembers = new ObservableRangeCollection<FilterItem>();
            // The default key under which the chosen host is returned; a ReturnKey navigation
            // parameter replaces it.
            ReturnKey = NavigationParameterConstants.Contact;
            changeSelectedTeamMemberCommand = new Command<FilterItem>(ChangeSelectedTeamMember);
            clearCommand = new CustomAsyncCommand(ClearSearch);
            searchCommand = new CustomAsyncCommand<string>(Search, CanExecuteSearchCommand);
            selectTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(SelectTeamMember, CanExecuteSelectTeamMemberCommand);
            loadDataCommand = new CustomAsyncCommand(ExecuteLoadData);
        }

        #region -- AsyncCommand declarations --
        public IAsyncCommand ClearCommand => clearCommand;
        public IAsyncCommand<string> SearchCommand => searchCommand;
        public IAsyncCommand<TeamMemberModel> SelectTeamMemberCommand => selectTeamMemberCommand;
        public Command<FilterItem> ChangeSelectedTeamMemberCommand => changeSelectedTeamMemberCommand;
        public IAsyncCommand LoadDataCommand => loadDataCommand;

        public string ReturnKey { get; private set; }

        #endregion

        #region -- Public properties --

        public ObservableRangeCollection<FilterItem> TeamMembers
        {
            get => teamMembers;
            set => SetProperty(ref teamMembers, value);
        }

        public ObservableRangeCollection<TeamMemberModel> SuggestedTeamMembers
        {
            get => suggestedTeamMembers;
            set => SetProperty(ref suggestedTeamMembers, value);
        }

        public FilterItem SelectedHost
        {
            get => selectedHost;
            set => SetProperty(ref selectedHost, value);
        }

        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        public bool HasDescription
        {
            get => hasDescription;
            set => SetProperty(ref hasDescription, value);
        }

        /// <summary>
        /// During a pull-to-refresh this evaluates to false, so the refresh indicator and this icon
        /// never show together; otherwise it follows IsBusy.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;

        #endregion

        #region -- Overrides --

        /// <summary>
        /// Paging only makes sense after a first page has arrived and while no other request keeps
        /// the view model busy.
        /// </summary>
        public override bool CanExecuteLoadMoreCommand() => TeamMembers.Count > 0 && !IsBusy;

        #endregion

        #region -- Private helpers --

        public bool CanExecuteSearchCommand(object arg) => UserContext.IsCompanySetupCompleted;

        /// <summary>
        /// Selection is allowed when a model is passed directly, or when no parameter is given but
        /// a host is already selected. SelectTeamMember relies on this for its fallback to
        /// SelectedHost.Item.
        /// </summary>
        public bool CanExecuteSelectTeamMemberCommand(object item) => item is TeamMemberModel || SelectedHost?.Item != null;

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden at the end of OnNavigatedToAsync, after the first
            // load.
            ShowLoader();
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Pan mode is set while this page is shown and resize mode is restored in
            // OnNavigatedFromAsync.
            await inputMode.SetPanWindowSoftInputModeAdjust();

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // The preselected contact becomes SelectedHost before the list loads.
            // ConvertToFilterItem then marks the matching list item by Id, and LoadDataAsync swaps
            // SelectedHost for that list item.
            if (navigationParameters.TryGetValue(NavigationParameterConstants.Contact, out contact))
            {
                var memberModel = new TeamMemberModel
                {
                    Id = contact.Id,
                    PersonalName = contact.PersonalName
                };

                SelectedHost = new FilterItem
                {
                    Item = memberModel,
                    Title = memberModel.PersonalName.ToString(PersonalName.PersonalNameFormat.FirstLastName, Translator.CurrentCultureInfo),
                    IsSelected = true
                };
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.ReturnKey, out string returnKey))
            {
                ReturnKey = returnKey;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.Title, out string title))
            {
                Title = title;
            }

            if (navigationParameters.TryGetValue(NavigationParameterConstants.Description, out string description))
            {
                Description = description;
                HasDescription = true;
            }

            await LoadDataAsync(cancellationToken);

            HideLoader();
        }

        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await inputMode.SetResizeWindowSoftInputModeAdjust();
            await base.OnNavigatedFromAsync(navigationParameters);
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Ignores refresh requests while one is running; the finally block clears both flags
            // even if the load throws.
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;
                OnPropertyChanged(nameof(ShowLoadingIcon));
                await LoadDataAsync();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
                OnPropertyChanged(nameof(ShowLoadingIcon));
            }
        }

        private async Task LoadDataAsync(CancellationToken cancellationToken = default)
        {
            // Resetting currentPage to 0 makes CreateListContactsModel ask for page 1. Without
            // company setup the method returns here and TeamMembers keeps its old contents.
            ClearSuggestedHost();
            currentPage = 0;

            if (!UserContext.IsCompanySetupCompleted)
            {
                return;
            }

            var suggestedHosts = await ProcessRequest<PagedList<TeamMemberModel>>(() => contactRemoteService.GetContacts(CreateListContactsModel(), cancellationToken));
            OnPropertyChanged(nameof(ShowLoadingIcon));

            // A response without data gives an empty list, totalPages 0 and pageSize 10. With
            // totalPages 0 the load-more check fails, so no further pages are requested.
            var items = suggestedHosts.Data == null ? new List<TeamMemberModel>() : suggestedHosts.Data.Results;
            totalPages = suggestedHosts.Data?.TotalPages ?? 0;
            currentPage = suggestedHosts.Data?.Page ?? 0;
            pageSize = suggestedHosts.Data?.PageSize ?? 10;

            // Awaited, so SelectedHost is already updated when OnNavigatedToAsync hides the
            // loader.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                TeamMembers.ReplaceRange(items.Select(ConvertToFilterItem));

                var selectHost = TeamMembers.FirstOrDefault((x) => x.IsSelected);

                if (selectHost != null)
                {
                    SelectedHost = selectHost;
                }
            });
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            // Example: after page 1 of 3 with pageSize 10 and 10 items shown, the request is for
            // page 2. A first page shorter than pageSize stops further loading.
            if (!IsRefreshing && currentPage < totalPages && TeamMembers.Count >= pageSize)
            {
                var response = await ProcessRequest<PagedList<TeamMemberModel>>(GetTeamMembers);
                OnPropertyChanged(nameof(ShowLoadingIcon));

                var suggestedHosts = response.Data == null ? new List<TeamMemberModel>() : response.Data.Results;

                // Not awaited: currentPage is updated below, possibly before the items are added
                // on the main thread.
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    TeamMembers.AddRange(suggestedHosts.Select(ConvertToFilterItem));

                    var selectHost = TeamMembers.FirstOrDefault((x) => x.IsSelected);

                    if (selectHost != null)
                    {
                        SelectedHost = selectHost;
                    }
                });

                // If the response has no data, currentPage stays the same and the next load-more
                // asks for the same page again.
                if (response.Data != null)
                {
                    currentPage = response.Data.Page;
                }
            }
        }

        /// <summary>
        /// The finally block hides the loader even when the load throws.
        /// </summary>
        private async Task LoadDataWithLoaderAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                ShowLoader();
                await LoadDataAsync(cancellationToken);
            }
            finally
            {
                HideLoader();
            }
        }

        private Task ExecuteLoadData() => LoadDataWithLoaderAsync();

        private async Task ClearSearch()
        {
            // Replacing the bound suggestions collection is marshalled to the main thread.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => ClearSuggestedHost());
        }

        private async Task Search(string searchTerm)
        {
            searchText = searchTerm;
            // An empty or null term clears the suggestions.
            if (string.IsNullOrEmpty(searchTerm))
            {
                ClearSuggestedHost();
            }

            // Terms of one or two characters leave the current suggestions as they are. For a null
            // term the lifted comparison is false, so no request is made.
            if (searchTerm?.Length >= 3)
            {
                await GetSuggestedHosts();
            }
        }

        private async Task SelectTeamMember(TeamMemberModel teamMember)
        {
            // A null parameter means the selection made through ChangeSelectedTeamMemberCommand is
            // returned.
            object host = teamMember is null ? SelectedHost.Item : teamMember;

            var navigationParameters = new NavigationParameters
            {
                { ReturnKey, host }
            };

            // The previous page reads the host under ReturnKey, which is Contact unless the caller
            // supplied another key.
            await NavigationService.NavigateBackAsync(navigationParameters);
        }

        private async Task GetSuggestedHosts()
        {
            // searchPage is kept apart from the host list paging, so a search leaves the next
            // load-more request of the list as it was.
            searchPage = 0;
            // With searchPage reset to 0, CreateContactsModel requests page 1 of the search
            // results.
            var response = await ProcessRequest<PagedList<TeamMemberModel>>(GetSuggestedTeamMembers);

            // When there are no results, SuggestedTeamMembers becomes an empty collection and
            // searchPage stays 0.
            if (response.Data != null && response.Data.Results != null && response.Data.Results.Any())
            {
                searchPage = response.Data.Page;
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>(response.Data.Results);
            }
            else
            {
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
            }
        }

        /// <summary>
        /// Clears the flag on the previous host first, so only one item shows as selected.
        /// </summary>
        private void ChangeSelectedTeamMember(FilterItem item)
        {
            if (SelectedHost != null)
            {
                SelectedHost.IsSelected = false;
            }

            item.IsSelected = true;
            SelectedHost = item;

            // Re-evaluates CanExecuteSelectTeamMemberCommand, which depends on SelectedHost.
            SelectTeamMemberCommand.RaiseCanExecuteChanged();
        }

        private async Task<ResponseData<PagedList<TeamMemberModel>>> GetTeamMembers()
        {
            return await contactRemoteService.GetContacts(CreateListContactsModel());
        }

        private async Task<ResponseData<PagedList<TeamMemberModel>>> GetSuggestedTeamMembers()
        {
            return await contactRemoteService.GetContacts(CreateContactsModel());
        }

        private ContactSearchRequest CreateContactsModel()
        {
            // Only suggestion searches use this; full loads and further pages of the host list use
            // CreateListContactsModel, which carries no search term.
            if (SearchTextIsValid())
            {
                // Suggestions are sorted by last name in ascending order and paged on their own
                // counter.
                return new ContactSearchRequest
                {
                    ContactName = searchText,
                    SortBy = "PersonalName.LastName",
                    SortDirection = Domain.Models.Common.SortDirectionType.Asc,
                    Page = searchPage + 1
                };
            }

            // Without a search term the request follows the host list paging instead.
            return new ContactSearchRequest
            {
                Page = currentPage + 1
            };
        }

        private ContactSearchRequest CreateListContactsModel()
        {
            return new ContactSearchRequest
            {
                Page = currentPage + 1
            };
        }

        private bool SearchTextIsValid() => !string.IsNullOrEmpty(searchText);

        private void ClearSuggestedHost() => SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();

        /// <summary>
        /// An item is marked selected when its Id equals the Id of the model behind SelectedHost.
        /// This keeps a preselected host highlighted as new pages arrive.
        /// </summary>
        private FilterItem ConvertToFilterItem(TeamMemberModel x)
        {
            return new FilterItem
            {
                Item = x,
                Title = x.PersonalName.ToString(PersonalName.PersonalNameFormat.FirstLastName, Translator.CurrentCultureInfo),
                IsSelected = x.Id == (SelectedHost?.Item as TeamMemberModel)?.Id
            };
        }
        #endregion
    }
}
