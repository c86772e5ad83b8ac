/*
 * Drives a detail screen that lists transaction summaries grouped by centre, where each row can
 * expand to show that centre's paged transactions. InitTransactionsList fills
 * OriginTransactionSummaries with every row and copies them into Items, the visible subset.
 * Filtering or searching then takes one of two paths. Without a search term of at least three
 * characters, ClearAndReloadData re-fetches the per-centre summaries and narrows Items to the
 * centres that came back. With such a term, PopulateCenterAfterFilterOrSearch fetches the first
 * page for each candidate centre and keeps only those with rows. Derived classes shape the
 * requests and decide how a loaded page is merged.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Help;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Transactions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Subclasses must supply GetTransactionsRequest, LoadSuccessfulCentreTransactions and
    /// ExecuteOperationAfterTransactionRequest. Changes to Items and their notifications are mostly
    /// queued onto the main thread through DeviceExtensions.
    /// </summary>
    public abstract class BaseInvoicesAndTransactionsDetailsViewModel : BaseListViewModel<TransactionSummaryItemModel>
    {
        #region Protected fields
        protected readonly ITransactionsRemoteService _transactionsRemoteService;
        /// <summary>
        /// Holds the complete row set and is never narrowed by filters or search; while it is null,
        /// LoadTransactionSummary does nothing.
        /// </summary>
        protected ObservableRangeCollection<TransactionSummaryItemModel> OriginTransactionSummaries;
        /// <summary>
        /// The row last recorded as open. It may no longer be in Items, so ShowSelectedCenter
        /// checks membership before reloading it.
        /// </summary>
        protected TransactionSummaryItemModel ExpandedCenterTransactionItem;
        /// <summary>
        /// Only SearchTransactions assigns this, and only for empty text or text of three or more
        /// characters, so one or two typed characters leave the previous term in place.
        /// </summary>
        protected string SearchTerm;
        #endregion

        #region Private fields
        /// <summary>
        /// Set by the first call to ExecuteFilterCommand that changes the filter, and never cleared
        /// in this class.
        /// </summary>
        bool _isFilterApplied;
        TransactionsFilterState _filterState;
        Transaction _transaction;
        /// <summary>
        /// Centre whose transactions were last fetched through expansion; 0 means none, as set by
        /// ClearSelectedCenter.
        /// </summary>
        int _currentCenterNumber;
        #endregion

        #region Commands
        readonly IAsyncCommand<string> _searchCommand;
        readonly IAsyncCommand<TransactionSummaryItemModel> _loadMoreTransactionsCommand;
        readonly IAsyncCommand<TransactionSummaryItemModel> _expandDetailsCommand;
        readonly IAsyncCommand _navigateToHelpWebsiteCommand;

        public IAsyncCommand<string> SearchCommand => _searchCommand;
        public IAsyncCommand<TransactionSummaryItemModel> LoadMoreTransactionsCommand => _loadMoreTransactionsCommand;
        public IAsyncCommand<TransactionSummaryItemModel> ExpandDetailsCommand => _expandDetailsCommand;
        public IAsyncCommand NavigateToHelpWebsiteCommand => _navigateToHelpWebsiteCommand;


        #endregion

        /// <summary>
        /// For example, with two filters counted but no filter yet run through ExecuteFilterCommand
        /// and an empty search, the plain "NoResults" text is shown. Once any non-blank search term
        /// is set, the search wording is shown whatever the filters are.
        /// </summary>
        public string NoResultsText => (FiltersCount > 0 && _isFilterApplied) || !string.IsNullOrWhiteSpace(SearchTerm)
                                                ? Translator["NoResultsSearch"]
                                                : Translator["NoResults"];

        public int FiltersCount => FilterState.FiltersApplied;

        public Transaction Transaction
        {
            get => _transaction;
            set => SetProperty(ref _transaction, value, nameof(Transaction));
        }

        public TransactionsFilterState FilterState
        {
            get => _filterState;
            set
            {
                // SetProperty reports whether the value changed, so FiltersCount is re-announced
                // only on a real change.
                if (SetProperty(ref _filterState, value, nameof(FilterState)))
                    OnPropertyChanged(nameof(FiltersCount));
            }
        }

        protected BaseInvoicesAndTransactionsDetailsViewModel(IBaseService baseService, ITransactionsRemoteService transactionsRemoteService)
            : base(baseService)
        {
            _transactionsRemoteService = transactionsRemoteService;
            // FilterState is set before anything can read FiltersCount or NoResultsText, which
            // both dereference it.
            FilterState = new TransactionsFilterState();
            _searchCommand = new AsyncCommand<string>(SearchTransactions);
            _loadMoreTransactionsCommand = new AsyncCommand<TransactionSummaryItemModel>(GetNextPageCentreTransactions);
            _expandDetailsCommand = new AsyncCommand<TransactionSummaryItemModel>(ExpandDetails);
            _navigateToHelpWebsiteCommand = new AsyncCommand(NavigateToHelpWebsite);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader is shown before the base initialisation runs. Within this class it is
            // hidden only after a successful summary load in LoadTransactionSummary.
            ShowLoader();
            return base.InitializeAwareAsync(navigationParameters);
        }

        protected async Task ExecuteFilterCommand(FilterState filterState)
        {
            // A null filter becomes a state with no date range, so Equals compares against a real
            // object; an unchanged filter triggers no reload.
            filterState = filterState ?? new TransactionsFilterState { From = null, To = null };
            if (FilterState.Equals(filterState)) 
                return;
            
            // Input that is not a TransactionsFilterState is replaced by a fresh default state.
            FilterState = filterState as TransactionsFilterState ?? new TransactionsFilterState();
            _isFilterApplied = true;
            OnPropertyChanged(nameof(NoResultsText));
            // Uses the same three-character threshold as SearchTransactions. A qualifying search
            // term rebuilds the rows from per-centre transaction pages; otherwise the summary
            // endpoint is reloaded.
            if (!SearchTerm.IsNullOrEmpty() && SearchTerm.Length >= 3)
                await PopulateCenterAfterFilterOrSearch();
            else
                await ClearAndReloadData();
        }

        async Task SearchTransactions(string textToSearch)
        {
            OnPropertyChanged(nameof(NoResultsText));
            // Empty text clears the search and restores the list through a summary reload; text of
            // one or two characters does nothing.
            if (textToSearch.IsNullOrEmpty())
            {
                SearchTerm = textToSearch;
                await ClearAndReloadData();
                return;
            }

            if (textToSearch.Length >= 3)
            {
                SearchTerm = textToSearch;
                await PopulateCenterAfterFilterOrSearch();
            }
        }

        /// <summary>
        /// Acts as a toggle. Tapping an open row closes it without loading. Tapping a closed row
        /// opens it, and if it differs from ExpandedCenterTransactionItem, OnCenterExpanded records
        /// it. Rows are fetched only when the row lacks the last fetched centre and has no
        /// transactions yet. For example, a row with centres [12, 15] while _currentCenterNumber is
        /// 12 is not fetched even if it is empty.
        /// </summary>
        protected async Task GetAndShowCentreTransactions(TransactionSummaryItemModel selectedCenter, CancellationToken cancellationToken = default)
        {
            // close the expanded one
            if (selectedCenter is { })
            {
                if (selectedCenter.IsExpanded)
                {
                    selectedCenter.IsExpanded = false;
                    return;
                }

                // expand the item
                selectedCenter.IsExpanded = true;
                if (!selectedCenter.Equals(ExpandedCenterTransactionItem))
                    OnCenterExpanded(selectedCenter);

                if (selectedCenter.TransactionSummary.CentreNumbers.Contains(_currentCenterNumber) is false
                    && selectedCenter.CentreTransactions?.Any() is not true)
                {
                    // An empty centre list yields 0 here, the same value as "no centre".
                    _currentCenterNumber = selectedCenter.TransactionSummary.CentreNumbers.FirstOrDefault();
                    await LoadCentreTransactions(selectedCenter, cancellationToken);
                }
            }
        }

        protected abstract void LoadSuccessfulCentreTransactions(TransactionSummaryItemModel transactionSummaryItem, ResponseData<PagedList<CentreTransaction>> centreTransactions);
        protected abstract void ExecuteOperationAfterTransactionRequest(TransactionSummaryItemModel transactionSummaryItem);
        /// <summary>
        /// Requests the page held in the item's CurrentPage and marks the item as loading on the
        /// main thread. A successful response with rows goes to LoadSuccessfulCentreTransactions. A
        /// successful empty response clears the whole visible list when it has entries and returns
        /// before the after-request hook runs. A failed response goes straight to
        /// ExecuteOperationAfterTransactionRequest.
        /// </summary>
        protected async Task LoadCentreTransactions(TransactionSummaryItemModel transactionSummaryItem, CancellationToken cancellationToken = default)
        {
            async Task Request()
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(() => transactionSummaryItem.IsLoading = true);
                var transactionsRequest = GetTransactionsRequest(transactionSummaryItem.TransactionSummary.CentreNumbers, transactionSummaryItem.CurrentPage);
                var transactionsResponse = await ProcessRequest(() => _transactionsRemoteService.GetTransactions(transactionsRequest, cancellationToken));
                if (transactionsResponse.IsSuccessful)
                {
                    if (transactionsResponse.Data.Results.Any() is false)
                    {
                        if(Items.Any())
                            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                            {
                                Items = new ObservableRangeCollection<TransactionSummaryItemModel>();
                                transactionSummaryItem.IsLoading = false;
                                OnPropertyChanged(nameof(Items));
                                OnPropertyChanged(nameof(NoResultsText));
                            });

                        return;
                    }

                    LoadSuccessfulCentreTransactions(transactionSummaryItem, transactionsResponse);
                }

                ExecuteOperationAfterTransactionRequest(transactionSummaryItem);
            }

            await Request();
        }

        protected abstract TransactionsRequest GetTransactionsRequest(IEnumerable<int> centreNumbers, int currentPage = 1);

        /// <summary>
        /// Sends one summary request for the filter's locations, or, with none selected, for every
        /// centre number across all original rows. On success, each original row receives the
        /// summaries for its own centres. Items then becomes the rows with at least one centre in
        /// the response. For example, rows A [1, 2] and B [3] against a response naming only centre
        /// 2 leave Items as [A]. A failed response leaves Items and the loader as they were.
        /// </summary>
        protected async Task LoadTransactionSummary(bool showLoading = true, CancellationToken cancellationToken = default)
        {
            if (OriginTransactionSummaries is not null)
            {
                if (showLoading)
                    DeviceExtensions.InvokeOnMainThreadAndForget(() => ShowLoader());

                var originSelectedItems = OriginTransactionSummaries
                    .SelectMany(x => x.TransactionSummary.CentreNumbers);

                var filteredSelectedItems = FilterState.Locations.Any()
                    ? FilterState.Locations
                    : originSelectedItems;

                var transactionsRequest = GetTransactionsRequest(filteredSelectedItems, currentPage: 1);

                var responseData = await ProcessRequest(() => _transactionsRemoteService.GetCentreTransactionSummary(transactionsRequest, cancellationToken));
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    if (responseData.IsSuccessful)
                    {
                        var centreNumbers = responseData.Data
                            .Select(x => x.CentreNumber)
                            .Distinct()
                            .ToList();

                        // Every original row is updated, including those not shown, so summaries
                        // stay current if a later filter brings a row back.
                        OriginTransactionSummaries.ForEach(y => y.CentreTransactionSummaries = responseData.Data.Where(x => y.TransactionSummary.CentreNumbers.Contains(x.CentreNumber)).ToList());

                        var transactionSummaryItemModelsToUi = OriginTransactionSummaries.Where(transactionSummary => centreNumbers.Exists(centreNumber => transactionSummary.TransactionSummary.CentreNumbers.Any(number => number.Equals(centreNumber)))).ToList();
                        // This is false only when Items is an existing empty list and there is
                        // still nothing to show, which skips a redundant replace and notification.
                        var isItemsChanged = Items is null || Items.Any() || transactionSummaryItemModelsToUi.Any();
                        if (isItemsChanged)
                        {
                            Items ??= new ObservableRangeCollection<TransactionSummaryItemModel>();
                            Items.ReplaceRange(transactionSummaryItemModelsToUi);
                            OnPropertyChanged(nameof(Items));
                            OnPropertyChanged(nameof(NoResultsText));
                        }
                        HideLoader();
                    }
                });
            }
        }

        /// <summary>
        /// Resets the visible list to every summary row of the given transaction and pre-formats
        /// its total price. The method is virtual so subclasses can extend setup.
        /// </summary>
        protected virtual void InitTransactionsList(Transaction transactionDetails)
        {
            Transaction = transactionDetails;
            Transaction.FormatedPrice = Transaction.SumPrice.ToPriceFormat(Transaction.Currency, Translator);
            OriginTransactionSummaries = new ObservableRangeCollection<TransactionSummaryItemModel>(Transaction.TransactionSummaries.ToTransactionSummaryItemModels());
            Items = new ObservableRangeCollection<TransactionSummaryItemModel>(OriginTransactionSummaries);
            OnPropertyChanged(nameof(Items));
            OnPropertyChanged(nameof(NoResultsText));
        }

        /// <summary>
        /// The order matters here. The fetched centre is reset so the next expansion loads again,
        /// the open row is closed, and the visible rows' transactions are queued for clearing. Only
        /// then are the summaries reloaded and a remaining expanded or single row reloaded.
        /// </summary>
        protected async Task ClearAndReloadData(CancellationToken cancellationToken = default)
        {
            ClearSelectedCenter();
            NoExpandItem();
            UpdateSearchAndFilterView();
            await LoadTransactionSummary(cancellationToken: cancellationToken);
            await ShowSelectedCenter(cancellationToken);
        }

        /// <summary>
        /// Builds one deferred first-page request per centre and runs them through ProcessRequests
        /// as sequential functions. Only successful responses are stored, keyed by
        /// CentreTransactionsCenterNumber, and these keys must be unique because Dictionary.Add
        /// throws on a duplicate.
        /// </summary>
        async Task<Dictionary<int, PagedList<CentreTransaction>>> PopulateAllCenters(IEnumerable<TransactionSummaryItemModel> allCenters)
        {
            var centerDictionary = new Dictionary<int, PagedList<CentreTransaction>>();

            var requestsList = new List<Func<Task<ResponseData>>>();

            foreach (var center in allCenters)
            {
                var request = GetTransactionsRequest(center.TransactionSummary.CentreNumbers, 1);
                requestsList.Add(async () =>
                {
                    var responseResult = await _transactionsRemoteService.GetTransactions(request, default);
                    if (responseResult.IsSuccessful)
                        centerDictionary.Add(center.CentreTransactionsCenterNumber, responseResult.Data);
                    return responseResult;
                });
            }

            await ProcessRequests(sequentialFuncs: requestsList);

            return centerDictionary;
        }

        /// <summary>
        /// Candidates are the rows matching the location filter, or all rows when no location is
        /// chosen. If no request succeeded, nothing changes. If every stored page is empty, the
        /// list is cleared. Otherwise each candidate with rows gets its transactions replaced and
        /// TotalPages set. For example, with A holding 3 rows, B empty and C failed, Items becomes
        /// [A].
        /// </summary>
        async Task PopulateCenterAfterFilterOrSearch()
        {
            IEnumerable<TransactionSummaryItemModel> centers = FilterState.Locations.Any()
                ? OriginTransactionSummaries.Where(HaveTheCenterInFilter)
                : OriginTransactionSummaries;

            var centerDictionary = await PopulateAllCenters(centers);

            if (centerDictionary.Any())
            {
                if (centerDictionary.Any(x => !x.Value.Results.IsNullOrEmpty()) is false)
                {
                    ClearAllCenterItems();
                    return;
                }

                var itemsNotClean = new List<TransactionSummaryItemModel>();
                foreach (var item in centers)
                {
                    // Centres whose request failed are missing from the dictionary and fall back
                    // to an empty page, so they are skipped.
                    var centreTransaction = centerDictionary.GetValueOrDefault(item.CentreTransactionsCenterNumber, new PagedList<CentreTransaction>());
                    if (centreTransaction.Results.IsNullOrEmpty())
                        continue;
                    
                    item.ClearCentreTransactions();
                    item.TotalPages = centreTransaction.TotalPages;
                    item.UpdateCentreTransactions(centreTransaction.Results.ToCentreTransactionItemModels(), GetFormattedPriceForTransaction, GetFormattedExchangePriceForTransaction);

                    itemsNotClean.Add(item);
                }
                
                // The open row is closed on the new list, and a lone survivor is expanded without
                // a further fetch, since its rows were just filled.
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    Items = new ObservableRangeCollection<TransactionSummaryItemModel>(itemsNotClean);
                    OnPropertyChanged(nameof(Items));
                    OnPropertyChanged(nameof(NoResultsText));
                    NoExpandItem();
                    SelectSingleCenter();
                });
            }
        }

        /// <summary>
        /// These are passed to UpdateCentreTransactions as formatters. The outstanding balance is
        /// read with null-conditional access, whereas the price is read directly.
        /// </summary>
        protected string GetFormattedExchangePriceForTransaction(CentreTransactionItemModel centreTransaction) => centreTransaction.CentreTransaction.OutstandingBalance?.Amount.ToPriceFormat(centreTransaction.CentreTransaction.OutstandingBalance?.Currency, Translator);
        protected string GetFormattedPriceForTransaction(CentreTransactionItemModel centreTransaction) => centreTransaction.CentreTransaction.Price.Amount.ToPriceFormat(centreTransaction.CentreTransaction.Price.Currency, Translator);

        async Task ShowSelectedCenter(CancellationToken cancellationToken = default)
        {
            // A lone remaining centre becomes the expanded one. Otherwise the previously expanded
            // item, if any and still listed, is reloaded from its current page after its rows are
            // cleared. A centre the reload left out is not fetched, since its empty answer would
            // clear the whole list.
            if (Items?.Count == 1)
            {
                ExpandedCenterTransactionItem = Items.FirstOrDefault();
                if (ExpandedCenterTransactionItem is { })
                    ExpandedCenterTransactionItem.IsExpanded = true;
            }

            if (ExpandedCenterTransactionItem is null || Items?.Contains(ExpandedCenterTransactionItem) is not true)
                return;

            ExpandedCenterTransactionItem.ClearCentreTransactions();
            await LoadCentreTransactions(ExpandedCenterTransactionItem, cancellationToken);
            OnCenterExpanded(ExpandedCenterTransactionItem);
        }

        /// <summary>
        /// Unlike ShowSelectedCenter, this loads nothing, because its caller has already filled the
        /// rows. Items must be non-null here.
        /// </summary>
        void SelectSingleCenter()
        {
            if (Items.Count == 1)
            {
                ExpandedCenterTransactionItem = Items.FirstOrDefault();
                if (ExpandedCenterTransactionItem is { })
                    ExpandedCenterTransactionItem.IsExpanded = true;
            }
        }

        void ClearSelectedCenter()
        {
            _currentCenterNumber = 0;
        }

        /// <summary>
        /// Replaces the list only when it has entries, which avoids a needless notification; Items
        /// must be non-null.
        /// </summary>
        void ClearAllCenterItems()
        {
            if (Items.Any())
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    Items = new ObservableRangeCollection<TransactionSummaryItemModel>();
                    OnPropertyChanged(nameof(Items));
                    OnPropertyChanged(nameof(NoResultsText));
                });
        }
        
        /// <summary>
        /// Loads whatever page CurrentPage holds, since this class never advances CurrentPage
        /// itself.
        /// </summary>
        async Task GetNextPageCentreTransactions(TransactionSummaryItemModel expandedTransactionSummaryItem)
        {
            await LoadCentreTransactions(expandedTransactionSummaryItem, cancellationToken: default);
        }
        
        async Task ExpandDetails(TransactionSummaryItemModel detailsItem)
        {
            // ConfigureAwait(false) lets the continuation leave the UI thread, and nothing runs
            // after it here.
            await GetAndShowCentreTransactions(detailsItem, cancellationToken: default).ConfigureAwait(false);
        }

        void UpdateSearchAndFilterView()
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                if (Items?.Count > 0)
                {
                    // ToList takes a snapshot of the rows, so the clearing loop does not walk the
                    // observable collection itself.
                    Items?.ToList().ForEach(x => x.ClearCentreTransactions());
                    OnPropertyChanged(nameof(Items));
                }
            });
        }

        /// <summary>
        /// With a single visible row the previous row is not closed, because it can only be this
        /// same row.
        /// </summary>
        void OnCenterExpanded(TransactionSummaryItemModel expandedTransactionSummaryItem)
        {
            if (Items.Count > 1)
                NoExpandItem();

            SetExpandedCenter(expandedTransactionSummaryItem);
        }

        void SetExpandedCenter(TransactionSummaryItemModel expandedTransactionSummaryItem)
        {
            ExpandedCenterTransactionItem = expandedTransactionSummaryItem;
        }

        void NoExpandItem()
        {
            if (ExpandedCenterTransactionItem is { })
                ExpandedCenterTransactionItem.IsExpanded = false;
        }
        
        /// <summary>
        /// True when any of the row's centre numbers appears among the filter's locations.
        /// </summary>
        bool HaveTheCenterInFilter(TransactionSummaryItemModel transactionSummary) =>
            transactionSummary.TransactionSummary.CentreNumbers.Intersect(FilterState.Locations).Any();

        async Task NavigateToHelpWebsite()
        {
            // Telemetry is recorded before navigating to the help questions page.
            AnalyticsService.InvoiceEnquiryHelpSectionShortcutTelemetry();
            await NavigationService.NavigateAsync<HelpQuestionsPageViewModel>();
        }
    }
}
