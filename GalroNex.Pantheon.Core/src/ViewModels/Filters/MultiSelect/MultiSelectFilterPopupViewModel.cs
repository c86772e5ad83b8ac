/*
 * Drives a multi-select filter popup, keeping one list of every item loaded without a search query
 * (OriginalSelectableItemsSource) and a displayed list (FilterItems) that searches and "load more"
 * requests replace or extend. Navigation parameters supply the folder and filter state, whose
 * delegates fetch the first items, further pages and search results. OnNavigatedToAsync must run
 * after InitializeAwareAsync, because it copies the fetched items into the original list before
 * showing them. When search is enabled, taps are mirrored into the folder's SelectedFilterItems,
 * which then becomes the selection returned by GetFilterAction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect
{
    public sealed class MultiSelectFilterPopupViewModel : BaseFilterPopupViewModel
    {        
        private readonly IDebounceDispatcher _debounceDispatcher;
        private FilterState _filterState;
        private MultiSelectFilterFolder _folder;
        private bool _isReadOnly;
        private bool _isThresholdLoading;
        /// <summary>
        /// True while the last search text was non-blank; ExecuteLoadMoreCommand uses it to choose
        /// between the search delegate and the paging delegate.
        /// </summary>
        private bool _isSearching;
        private string _searchFilter;
        /// <summary>
        /// Set once a delegate-based search has been debounced; OnNavigatedToAsync checks it so it
        /// does not replace search results with the original items.
        /// </summary>
        private Task _searchTask;
        private bool _itemsInitialized;
        private bool _isSearchEnabled;

        public MultiSelectFilterPopupViewModel(IBaseService baseService, IDebounceDispatcher debounceDispatcher) : base(baseService)
        {
            _debounceDispatcher = debounceDispatcher;
            LoadMoreCommand = new CustomAsyncCommand(ExecuteLoadMoreCommand);
            SearchCommand = new CustomAsyncCommand<string>(ExecuteSearchCommand);
        }

        public CustomAsyncCommand LoadMoreCommand { get; }
        public CustomAsyncCommand<string> SearchCommand { get; }

        public Func<FilterState, Task<IEnumerable<FilterItem>>> ThresholdSourceLoadingFactory { get; set; }
        public List<FilterItem> OriginalSelectableItemsSource { get; set; }
        public Func<string, FilterState, Task<IEnumerable<FilterItem>>> SearchFactory { get; set; }
        public List<FilterItem> SelectedFilterItems { get; set; }
        public Action SearchCommandCompleted { get; set; }

        public bool ShowLoadingIcon => IsThresholdLoading || IsBusy;
        public bool IsSearchEnabled
        {
            get => _isSearchEnabled;
            set => SetProperty(ref _isSearchEnabled, value);
        }

        /// <summary>
        /// The getter always returns null, so the bound view never reads a current selection; each
        /// set flips the item's IsSelected before OnItemTapped reads it.
        /// </summary>
        public new FilterItem Selection
        {
            get => null;
            set
            {
                value.IsSelected = !value.IsSelected;
                OnItemTapped(value);
                OnPropertyChanged();
            }
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set =>SetProperty(ref _isReadOnly, value);
        }

        public bool IsThresholdLoading
        {
            get => _isThresholdLoading;
            set
            {
                if (SetProperty(ref _isThresholdLoading, value))
                {
                    OnPropertyChanged(nameof(ShowLoadingIcon));
                }
            }
        }

        public bool ItemsInitialized
        {
            get => _itemsInitialized;
            private set  => SetProperty(ref _itemsInitialized, value);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationKeys.FilterFolder, out _folder) &&
                navigationParameters.TryGetValue(NavigationKeys.FilterState, out _filterState))
            {
                // A folder without an IsReadOnlyFetcher is treated as editable.
                IsReadOnly = _folder.IsReadOnlyFetcher != null && _folder.IsReadOnlyFetcher(_filterState);
                FilterItems = _folder.ItemSourceFetcher(_filterState).ToObservableCollection();
                ThresholdSourceLoadingFactory = _folder.ThresholdSourceLoadingFactory;
                SearchFactory = _folder.SearchFactory;
                IsSearchEnabled = _folder.IsSearchEnabled;
            }

            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            OriginalSelectableItemsSource = new List<FilterItem>();
            
            // With the default flags, each fetched item is only appended to
            // OriginalSelectableItemsSource, which was just emptied.
            await RefreshSelections(FilterItems);

            // Only rebuilds the displayed list when no delegate-based search has started, so a
            // search begun during initialization keeps its results.
            if (_searchTask == null)
            {
                // Assume there is nothing in FilterItems and this is the source of truth down the road (unless we have a search)
                FilterItems = new ObservableCollection<FilterItem>(OriginalSelectableItemsSource);
            }
           
            ItemsInitialized = true;
            // Raised on the main thread because the Complete command's enabled state is bound to
            // the view.
            await DeviceExtensions.InvokeOnMainThreadAsync(RaiseCompleteCanExecuteChanged);
        }

        protected override FilterAction GetFilterAction()
        {
            return new MultiSelectFilterAction
            {
                SelectedItems = IsSearchEnabled 
                    ? _folder.SelectedFilterItems 
                    : FilterItems.Where(fi => fi.IsSelected).ToList(),
                AllItems = FilterItems,

                Key = _folderKey
            };
        }
        
        private async Task ExecuteLoadMoreCommand()
        {
            // Ignores the request while a page is already loading, before the popup has items, or
            // when the folder gives no paging delegate.
            if (!IsThresholdLoading && !IsLoading && ThresholdSourceLoadingFactory != null && FilterItems != null &&
                FilterItems.Count > 0)
            {
                IsThresholdLoading = true;

                IEnumerable<FilterItem> results = null;
                if (_isSearching)
                {
                    if (SearchFactory != null)
                    {
                        // While searching, the search delegate is called with null text rather
                        // than _searchFilter, and its results are appended to the current search
                        // results.
                        results = await SearchFactory(null, _filterState);
                    }
                }
                else
                {
                    results = await ThresholdSourceLoadingFactory(_filterState);
                }

                if (results != null)
                {
                    // Results always go to FilterItems; they join the original list only when no
                    // search is active.
                    await RefreshSelections(results, true, _isSearching);
                }

                IsThresholdLoading = false;
            }
        }

        private async Task ExecuteSearchCommand(string s)
        {
            if (OriginalSelectableItemsSource != null)
            {
                // Cancels any pending debounced search first, so typing more text, or clearing it,
                // stops an older query from overwriting the list.
                _debounceDispatcher.DisposeDebounce();

                if (string.IsNullOrWhiteSpace(s))
                {
                    // Reset our FilterItem list to the original filters.
                    FilterItems = new ObservableCollection<FilterItem>(OriginalSelectableItemsSource);
                    _isSearching = false;
                }
                else
                {
                    _isSearching = true;

                    if (SearchFactory == null)
                    {
                        // If we don't have a SearchFactory delegate, fall back to this
                        var searchPhrase = s;
                        var culture = Translator.CurrentCultureInfo;
                        // Case-insensitive substring match in the current culture, e.g. "ab"
                        // matches the title "Cab" but no item with a null title.
                        FilterItems = new ObservableCollection<FilterItem>(OriginalSelectableItemsSource.Where(f => f.Title != null && f.Title.ToLower(culture).Contains(searchPhrase.ToLower(culture))));
                    }
                    else
                    {
                        // Threshold Search Rule - requires not only debounce searching, call for more items from the API.
                        _searchFilter = s;
                        // Only the text stored in _searchFilter is read when Search finally runs,
                        // so rapid calls query the server once with the last text.
                        _searchTask = _debounceDispatcher.DebounceAsync(Search, 1000);
                        await _searchTask;
                    }
                }
            }
        }

        private async Task Search()
        {
            try
            {
                ShowLoader();

                var results = await SearchFactory(_searchFilter, _filterState);
                // The displayed list is emptied only after the delegate returns, so the old items
                // stay visible while the query runs.
                FilterItems = new ObservableCollection<FilterItem>();
            
                if (results != null)
                {
                    // Search results are appended to FilterItems and re-marked as selected from
                    // the folder list, but never added to the original list.
                    await RefreshSelections(results, true, true);
                }

                _debounceDispatcher.DisposeDebounce();
            }
            finally
            {
                // Runs even when the search delegate throws, so the loader is hidden and the view
                // is always told the search ended.
                HideLoader(false);
                SearchCommandCompleted?.Invoke();
            }
        }
        
        private async Task RefreshSelections(IEnumerable<FilterItem> results, bool fromThresholdLoading = false, bool fromSearch = false)
        {
            // The loop runs off the calling thread while each add is marshalled to the main thread
            // one at a time and awaited, so items keep the order of results.
            await Task.Run(async () =>
            {
                foreach (var r in results)
                {
                    await AddToOriginalItemsIfNotSearching(r, fromSearch);
                    await AddToFilterItemsIfThresholdLoading(r, fromThresholdLoading);
                }
            });
        }
        
        private async Task AddToFilterItemsIfThresholdLoading(FilterItem filterItem, bool fromThresholdLoading)
        {
            if (fromThresholdLoading)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // Items are matched by Title, so a freshly fetched copy of an already chosen
                    // item shows as selected; this only sets IsSelected and never clears it.
                    if (_folder.SelectedFilterItems.Count > 0)
                    {
                        var existingSelectedItem = _folder.SelectedFilterItems.Find(x => x.Title == filterItem.Title);
                        if (existingSelectedItem != null)
                        {
                            filterItem.IsSelected = true;
                        }
                    }
                    
                    FilterItems.Add(filterItem);
                });
            }
        }

        private async Task AddToOriginalItemsIfNotSearching(FilterItem filterItem, bool fromSearch)
        {
            if (!fromSearch)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() => OriginalSelectableItemsSource.Add(filterItem));
            }
        }
        
        private void OnItemTapped(FilterItem tappedItem)
        {
            if (IsSearchEnabled)
            {
                // remove from the selected list of we already have it.
                if (_folder.SelectedFilterItems.Count > 0)
                {
                    // IsSelected has already been toggled by the Selection setter, so this matches
                    // only when the tap deselected the item. For example, deselecting "Red" finds
                    // and removes the first entry titled "Red"; selecting it finds nothing, and
                    // Remove(null) removes nothing.
                    var selection = _folder.SelectedFilterItems.Find(x => x.Title == tappedItem.Title && !tappedItem.IsSelected);
                    _folder.SelectedFilterItems.Remove(selection);
                }

                //add to the selection list.
                if (tappedItem.IsSelected)
                {
                    // The tapped instance itself is stored, so later title matches in
                    // AddToFilterItemsIfThresholdLoading compare against it.
                    _folder.SelectedFilterItems.Add(tappedItem);
                }
            }
        }

        private void RaiseCompleteCanExecuteChanged() => CompleteCommand.RaiseCanExecuteChanged();
    }
}
