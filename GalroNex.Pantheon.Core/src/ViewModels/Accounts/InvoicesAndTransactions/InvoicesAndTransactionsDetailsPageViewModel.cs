/*
 * Runs a transactions details page: it loads a country-level transaction and its per-centre
 * summaries, tracks which centre groups or individual centre transactions the user has picked for
 * payment, and downloads invoice, tax and statement documents. OnNavigatedToAsync decides where
 * the data comes from: a transaction passed in, a centre from an overnight checkout (fetched
 * together with the country list), or a transaction stored earlier by CanPreloadDeeplinkData. Each
 * source then calls the base LoadTransactionSummary. Selection lives in flags on the item models
 * (IsSelected, IsDisabled, IsPayable) and in SelectedCenterGroup/SelectedCenterGroupTransaction,
 * and both selection commands re-evaluate PayCommand afterwards. On back navigation, the returned
 * parameters either clear the selections of handled transactions or record transactions that a
 * reload then marks non-payable.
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
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;

/// <summary>
/// Page view model that adds payment selection, document downloads and deep-link preloading on top
/// of the shared invoices and transactions details behaviour.
/// </summary>
public sealed class InvoicesAndTransactionsDetailsPageViewModel : BaseInvoicesAndTransactionsDetailsViewModel, IDeepLinkAware
{
    private const string SummaryStatementTransactionTypeValue = "Memberships_and_roaming_charges";
    
    private readonly ICountriesRemoteService _countriesRemoteService;
    private readonly IInvoicesDocumentsRemoteService _invoicesDocumentsRemoteService;
    private readonly ICentreBalanceRemoteService _centreBalanceRemoteService;
    private readonly IDownloadsManager _downloadsManager;

    /// <summary>
    /// Read from the ShouldClearHistory parameter on forward navigation and sent back unchanged
    /// when the user leaves through the navigation bar back button.
    /// </summary>
    private bool _shouldClearData;
    /// <summary>
    /// Holds the most recent download response. Every download path overwrites it before checking
    /// success and saving the file.
    /// </summary>
    private ResponseData<FileData> _responseData;
    private TransactionSummaryItemModel _selectedCenterGroup;
    private CentreTransactionItemModel _selectedCenterGroupTransaction;
    /// <summary>
    /// Collects one CentreTransaction per back navigation that returns a list under ReopenPopup.
    /// RefreshSelectedTransaction uses it to mark matching loaded transactions as not payable.
    /// </summary>
    private List<CentreTransaction> _selectedCentresTransactions;
    /// <summary>
    /// Set by CanPreloadDeeplinkData and consumed by TryGetTransactionDetailsForDeeplink during the
    /// next forward navigation.
    /// </summary>
    private Transaction _deeplinkTransaction;

    public InvoicesAndTransactionsDetailsPageViewModel(IBaseService baseService,
        ITransactionsRemoteService transactionsRemoteService,
        ICountriesRemoteService countriesRemoteService,
        IInvoicesDocumentsRemoteService invoicesDocumentsRemoteService,
        ICentreBalanceRemoteService centreBalanceRemoteService,
        IDownloadsManager downloadsManager) : base(baseService, transactionsRemoteService)
    {
        _invoicesDocumentsRemoteService = invoicesDocumentsRemoteService;
        _downloadsManager = downloadsManager;
        _centreBalanceRemoteService = centreBalanceRemoteService;
        _countriesRemoteService = countriesRemoteService;
        
        // Replaces the default back behaviour so the clear-history flag received on entry can be
        // passed back.
        NavigationBarViewModel.BackCommand = new CustomAsyncCommand(NavigationBarBackCommandExecuted);
        
        DownloadInvoiceCommand = new CustomAsyncCommand<CentreTransactionItemModel>(DownloadInvoiceCommandExecuted);
        DownloadTaxDetailsCommand = new CustomAsyncCommand<CentreTransactionItemModel>(DownloadTaxDetailsCommandExecuted);
        DownloadPdfStatementDocumentsCommand = new CustomAsyncCommand(DownloadPdfStatementDocumentsCommandExecuted);
        DownloadExcelStatementDocumentsCommand = new CustomAsyncCommand(DownloadExcelStatementDocumentsCommandExecuted);
        SelectCenterTransactionCommand = new Command<CentreTransactionItemModel>(SelectCenterTransactionCommandExecuted);
        SelectCenterCommand = new Command<TransactionSummaryItemModel>(SelectCenterCommandExecuted);
        // CanExecutePayCommand is a computed property with no change notification of its own, so
        // code that changes a selection must call RaiseCanExecuteChanged.
        PayCommand = new CustomAsyncCommand(PayCommandExecuted, PayCommandCanExecute);
    }

    public Action AfterSearchIsFinished { get; set; }
    
    public IAsyncCommand<CentreTransactionItemModel> DownloadInvoiceCommand { get; }
    
    public IAsyncCommand<CentreTransactionItemModel> DownloadTaxDetailsCommand { get; }
    
    public IAsyncCommand DownloadPdfStatementDocumentsCommand { get; }
    
    public IAsyncCommand DownloadExcelStatementDocumentsCommand { get; }
    
    public ICommand SelectCenterCommand { get; }
    
    public ICommand SelectCenterTransactionCommand { get; }
    
    public IAsyncCommand PayCommand { get; }

    /// <summary>
    /// Pay is allowed when no operation is running and either a whole group is selected or any
    /// summary has at least one selected centre transaction. Example: no group selected, one
    /// summary with one selected transaction gives true. A null Items falls through
    /// GetValueOrDefault to false.
    /// </summary>
    public bool CanExecutePayCommand => !IsBusy && !IsLoading && (SelectedCenterGroup?.IsSelected == true || (Items?.Any(i => i.CentreTransactions?.Any(c => c.IsSelected) == true)).GetValueOrDefault());
    
    /// <summary>
    /// Shown only when an override open balance exists and its date is later than the filter's From
    /// date. A null From makes the lifted comparison false, which hides it.
    /// </summary>
    public bool IsCountryOverrideOpenBalanceVisible => Transaction?.CountryOverrideOpenBalance != null &&
                                                       Transaction?.CountryOverrideOpenBalance?.Date > FilterState.From?.Date;
    
    /// <summary>
    /// True only when a group is set and not selected. A null group gives false.
    /// </summary>
    public bool IsPayBalance => SelectedCenterGroup?.IsSelected == false;

    public List<int> Locations => FilterState.Locations;

    public TransactionSummaryItemModel SelectedCenterGroup
    {
        get => _selectedCenterGroup;
        set
        {
            // Before another group (or null) replaces the current one, the old group and all its
            // transactions are deselected and re-enabled, so at most one group stays selected.
            if (_selectedCenterGroup != null && !_selectedCenterGroup.Equals(value))
            {
                _selectedCenterGroup.IsSelected = false;
                _selectedCenterGroup.CentreTransactions?.ForEach(c =>
                {
                    c.IsSelected = false;
                    c.IsDisabled = false;
                });
            }
            
            SetProperty(ref _selectedCenterGroup, value);
        }
    }

    public CentreTransactionItemModel SelectedCenterGroupTransaction
    {
        get => _selectedCenterGroupTransaction;
        set => SetProperty(ref _selectedCenterGroupTransaction, value);
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        // Back navigation keeps the loaded data and only reconciles selections.
        if (navigationParameters.NavigationMode == NavigationMode.Back)
        {
            // Returning from the card page: ReopenPopup carries transaction ids, and the selected
            // centre's transactions are updated from them.
            if (navigationParameters.SourceType == typeof(AddCreditDebitCardPageViewModel))
            {
                if (navigationParameters.TryGetValue(NavigationParameterConstants.ReopenPopup, out IEnumerable<string> parameters))
                {
                    ExecuteOperationAfterTransactionRequest(parameters);
                }
            }
            else if (navigationParameters.TryGetValue(NavigationParameterConstants.ReopenPopup, out List<CentreTransaction> selectedCentersTransactions))
            {
                // From any other source, a ReopenPopup list of transactions is remembered and the
                // data reloads, so that RefreshSelectedTransaction can mark those transactions
                // non-payable. The expanded item is then reopened.
                AddSelectedCentreTransaction(selectedCentersTransactions);
                
                await ClearAndReloadData(cancellationToken);
                
                ExpandCentreTransactionItem();
            }
            
            // Selections may have changed in either branch, so Pay availability is re-evaluated on
            // the main thread.
            await DeviceExtensions.InvokeOnMainThreadAsync(PayCommand.RaiseCanExecuteChanged);
        }
        else
        {
            // Forward navigation: the flag is kept for NavigationBarBackCommandExecuted.
            navigationParameters.TryGetValue(NavigationParameterConstants.ShouldClearHistory, out _shouldClearData);

            if (navigationParameters.TryGetValue(NavigationParameterConstants.InvoiceOrCreditTransactionDetails, out Transaction transactionDetails))
            {
                InitTransactionsList(transactionDetails);
                
                await LoadTransactionSummary(true, cancellationToken);
            }

            // Overnight checkout supplies a centre instead of a transaction. The transaction is
            // fetched first, and only then is the summary loaded.
            if (navigationParameters.TryGetValue(NavigationParameterConstants.OvernightCheckout, out Centre centreDetails))
            {
                await TryGetTransactionDetails(centreDetails, cancellationToken);

                await LoadTransactionSummary(true, cancellationToken);
            }
            
            // Runs after the other sources, so a preloaded deep-link transaction is initialised
            // last.
            await TryGetTransactionDetailsForDeeplink();

            // With exactly one centre summary, its transactions are loaded right away.
            if (Items?.Count == 1)
            {
                await GetAndShowCentreTransactions(Items.FirstOrDefault(), cancellationToken);
            }
            
            // Hides the loader whichever of the sources above ran, including when none did.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => HideLoader(false));
        }
    }

    protected override FilterConfig ResetFilter(bool clearState = false)
    {
        // A cleared state starts with no date range. Otherwise the current FilterState is reused,
        // keeping the user's choices.
        var transactionsFilterState = clearState ? new TransactionsFilterState
        {
            From = null,
            To = null
        } : FilterState;

        // Folder options come from the loaded Transaction and OriginTransactionSummaries, so they
        // must be loaded before the filter is built. ResetFilter passes itself in so a reset can
        // rebuild the config.
        var filterConfig = new FilterConfigBuilder(transactionsFilterState)
            .WithFolder(InvoicesAndTransactionsFilter.TransactionsFilterFolders.Location(
                Translator.Translate(TranslationConstants.Filtering), 
                InvoicesAndTransactionsFilter.TransactionsFilterData.GetFilterLocations(Transaction)))
            .WithFolder(InvoicesAndTransactionsFilter.TransactionsFilterFolders.Type(
                Translator.Translate(TranslationConstants.TransactionTypeLabel), 
                InvoicesAndTransactionsFilter.TransactionsFilterData.GetFilterTypes(OriginTransactionSummaries)))
            .WithFolder(InvoicesAndTransactionsFilter.TransactionsFilterFolders.Status(
                Translator.Translate(TranslationConstants.StatusLabel), 
                InvoicesAndTransactionsFilter.TransactionsFilterData.GetFilterStatuses(OriginTransactionSummaries)))
            .WithFolder(InvoicesAndTransactionsFilter.TransactionsFilterFolders.ExpiryDateRange(
                Translator.Translate(TranslationConstants.ExpiryDateRange)))
            .WithReducer(InvoicesAndTransactionsFilter.TransactionsFilterReducer.Reduce)
            .WithApplyCommand(ApplyFilterCommand)
            .WithResetFilter(ResetFilter)
            .Build();

        return filterConfig;
    }

    public override async Task ExecuteApplyFilterCommand(FilterState filterState)
    {
        await ExecuteFilterCommand(filterState);

        // Raised after filtering so bindings re-read IsPayBalance against the refreshed state.
        OnPropertyChanged(nameof(IsPayBalance));
    }

    public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
    {
        // Preloads only when a non-empty ISO code is present. The request runs with a default
        // cancellation token. The method returns true only when the call succeeded and returned at
        // least one transaction, and only the first transaction is kept.
        if (navigationParameters.TryGetValue(NavigationParameterConstants.CountryIsoCode, out string countryIsoCode) && !string.IsNullOrEmpty(countryIsoCode))
        {
            var transactions = await ProcessRequest(() => _transactionsRemoteService.GetMySummaryTransactions(countryIsoCode, default));

            if (transactions.IsSuccessful && transactions.Data?.Any() == true)
            {
                _deeplinkTransaction = transactions.Data.FirstOrDefault();

                return true;
            }
        }

        return false;
    }

    private void ExecuteOperationAfterTransactionRequest(IEnumerable<string> parameters = null)
    {
        // Runs on the main thread because it edits collections and flags bound to the UI.
        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
            TransactionSummaryItemModel centreToBePaid;
            
            // The centre to update is the first wholly selected summary. Failing that, it is the
            // first summary with any selected transaction.
            if (Items.Any(i => i.IsSelected))
            {
                centreToBePaid = Items.FirstOrDefault(c => c.IsSelected);
            }
            else
            {
                centreToBePaid = Items.FirstOrDefault(i => i.CentreTransactions?.Any(s => s.IsSelected) == true);
            }
            
            if (centreToBePaid?.CentreTransactions != null)
            {
                // Copies the items, clears the bound collection and assigns a new one at the end,
                // so the list is rebuilt with the updated flags.
                var centreTransactions = new List<CentreTransactionItemModel>();
                centreTransactions.AddRange(centreToBePaid.CentreTransactions);
                centreToBePaid.CentreTransactions.Clear();

                // No ids means the whole centre was handled: every transaction, the group and its
                // summary become unselected and not payable. With ids, only transactions whose Id
                // is in the list are changed, e.g. ids {"A"} affects transaction A and leaves B
                // selected.
                if (parameters == null || !parameters.Any())
                {
                    ClearIsSelected(centreTransactions);
                    centreToBePaid.IsSelected = false;
                    centreToBePaid.TransactionSummary.IsPayable = false;
                }
                else
                {
                    ClearIsSelected(centreTransactions.Where(i => parameters.Contains(i.CentreTransaction.Id)).ToList());
                }
                
                centreToBePaid.CentreTransactions = centreTransactions.ToObservableRangeCollection();
            }
        });
    }

    /// <summary>
    /// Deselects each item and marks its underlying transaction as not payable.
    /// </summary>
    private static void ClearIsSelected(List<CentreTransactionItemModel> centreTransactions)
    {
        foreach (var centreTransaction in centreTransactions)
        {
            centreTransaction.IsSelected = false;
            centreTransaction.CentreTransaction.IsPayable = false;
        }
    }

    protected override void InitTransactionsList(Transaction transactionDetails)
    {
        base.InitTransactionsList(transactionDetails);

        OnPropertyChanged(nameof(Transaction));
    }

    protected override void LoadSuccessfulCentreTransactions(TransactionSummaryItemModel transactionSummaryItem, ResponseData<PagedList<CentreTransaction>> centreTransactions)
    {
        // Applies a loaded page to the summary item on the main thread.
        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
            transactionSummaryItem.TotalCount = centreTransactions.Data.TotalCount;
            transactionSummaryItem.TotalPages = centreTransactions.Data.TotalPages;
            // True only when every result has statements enabled. An empty page also gives true,
            // because All returns true on an empty sequence.
            transactionSummaryItem.IsSoaEnabled = centreTransactions.Data.Results.All(s => s.IsSoaEnabled);
            
            // Must run before the results are mapped into item models, so the payable flags are
            // already cleared on the transactions those models wrap.
            RefreshSelectedTransaction(transactionSummaryItem, centreTransactions.Data.Results);
            
            transactionSummaryItem.UpdateCentreTransactions(
                TransactionsMapper.ToCentreTransactionItemModels(centreTransactions.Data.Results),
                GetFormattedPriceForTransaction, GetFormattedExchangePriceForTransaction);

            // A wholly selected group shows its newly loaded transactions as selected too.
            if (transactionSummaryItem.IsSelected)
            {
                transactionSummaryItem.CentreTransactions?.ForEach(c => c.IsSelected = true);
            }
        });
    }

    protected override void ExecuteOperationAfterTransactionRequest(TransactionSummaryItemModel transactionSummaryItem)
    {
        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
            PayCommand.RaiseCanExecuteChanged();

            transactionSummaryItem.IsLoading = false;
        });
    }

    /// <summary>
    /// Builds a page request from the filter state and search term. Pages hold 10 items, and the
    /// page number starts at 1 by default.
    /// </summary>
    protected override TransactionsRequest GetTransactionsRequest(IEnumerable<int> centreNumbers, int currentPage = 1)
    {
        return new TransactionsRequest
        {
            CentreNumbers = centreNumbers,
            TransactionTypes = FilterState.Types,
            PaymentStatuses = FilterState.Statuses,
            FromDate = FilterState.From,
            ToDate = FilterState.To,
            SearchText = SearchTerm,
            Page = currentPage,
            PageSize = 10
        };
    }

    private void RefreshSelectedTransaction(TransactionSummaryItemModel transactionSummaryItem, IEnumerable<CentreTransaction> transaction)
    {
        // Applies only to ops-centre summaries. Remembered transactions are matched to loaded ones
        // by Id, and ids with no match are ignored.
        if (transactionSummaryItem.TransactionSummary.IsOpsCentre == true &&
            _selectedCentresTransactions?.Count > 0)
        {
            foreach (var item in _selectedCentresTransactions)
            {
                var transactionCentreTransaction = transaction.FirstOrDefault(s => s.Id == item.Id);
                if (transactionCentreTransaction != null)
                {
                    transactionCentreTransaction.IsPayable = false;
                }
            }
        }
    }

    private void ExpandCentreTransactionItem()
    {
        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
            if (ExpandedCenterTransactionItem != null)
            {
                ExpandedCenterTransactionItem.IsExpanded = true;
            }
        });
    }

    private void AddSelectedCentreTransaction(List<CentreTransaction> selectedCentersTransactions)
    {
        // Only the first element of the returned list is stored. An empty or null list is ignored.
        if (selectedCentersTransactions?.Count > 0)
        {
            var centreTransaction = selectedCentersTransactions.FirstOrDefault();

            _selectedCentresTransactions ??= new List<CentreTransaction>();
            _selectedCentresTransactions.Add(centreTransaction);
        }
    }

    private async Task DownloadPdfStatementDocumentsCommandExecuted()
    {
        await DownloadStatementDocuments(ReportFormatType.Pdf);
    }
    
    private async Task DownloadExcelStatementDocumentsCommandExecuted()
    {
        await DownloadStatementDocuments(ReportFormatType.Excel);
    }

    /// <summary>
    /// Requires an expanded summary item, whose centre numbers, name and ops flag form the request.
    /// The loader covers only the request. The file is saved after it closes, and only on success.
    /// </summary>
    private async Task DownloadStatementDocuments(ReportFormatType reportFormat)
    {
        using (Loading(false))
        {
            _responseData = await _centreBalanceRemoteService.DownloadStatementDocuments(ExpandedCenterTransactionItem.TransactionSummary.CentreNumbers.ToArray(), 
                FilterState.From?.Date, FilterState.To?.Date, Transaction.CountryIsoCode, 
                ExpandedCenterTransactionItem.IsOpsCentre ? TranslationConstants.Operations : ExpandedCenterTransactionItem.CentreName, reportFormat);
        }

        if (_responseData?.IsSuccessful == true)
        {
            await SaveDownloadedFile(_responseData).ConfigureAwait(false);
        }
    }

    private async Task DownloadInvoiceCommandExecuted(CentreTransactionItemModel centreTransaction)
    {
        if (centreTransaction?.CentreTransaction == null)
        {
            return;
        }

        await DownloadInvoice(centreTransaction);
    }

    private async Task DownloadInvoice(CentreTransactionItemModel centreTransaction)
    {
        // Defaults to the original-language document when no choice is asked for.
        var shouldDownloadEnglish = false;
        var transactionData = centreTransaction.CentreTransaction;
        
        // The language choice is offered only when the transaction has no legal folio number, the
        // country requires the local invoice language, and the transaction is explicitly not
        // originally English. A null IsOriginalEnglish skips the popup.
        if (string.IsNullOrEmpty(transactionData.LegalFolioNumber) && Transaction.IsMandatoryLocalInvoiceLanguage == true && transactionData.IsOriginalEnglish != null && transactionData.IsOriginalEnglish.Value == false)
        {
            var selectedOption = await PopupService.ShowPopupWithResult<ActionsPopupPageViewModel, int>(CreatePopupNavigationParameters());

            // A popup result of 1 keeps the original language and 2 requests English. Any other
            // result returns without downloading.
            switch (selectedOption)
            {
                case 1:
                    shouldDownloadEnglish = false;
                    break;
                case 2:
                    shouldDownloadEnglish = true;
                    break;
                default:
                    return;
            }
        }

        using (Loading(false))
        {
            _responseData = await _invoicesDocumentsRemoteService.DownloadInvoiceOrCreditDetailsDocument(transactionData.Id, shouldDownloadEnglish, transactionData.DisplayReference);
        }

        if (_responseData?.IsSuccessful == true)
        {
            // Success is reported to analytics before the file is handed to the downloads manager.
            AnalyticsService.InvoiceDownloadSuccessTelemetry(transactionData.TransactionReference, transactionData.TransactionDate!.Value);

            await SaveDownloadedFile(_responseData).ConfigureAwait(false);
        }
    }

    private async Task DownloadTaxDetailsCommandExecuted(CentreTransactionItemModel row)
    {
        using (Loading(false))
        {
            _responseData = await _invoicesDocumentsRemoteService.DownloadInvoiceTaxDetailsDocument(row.CentreTransaction.Id, 0);
        }

        if (_responseData?.IsSuccessful == true)
        {
            AnalyticsService.InvoiceTaxDetailsDownloadSuccessTelemetry(row.CentreTransaction.TransactionReference, row.CentreTransaction.TransactionDate);

            await SaveDownloadedFile(_responseData).ConfigureAwait(false);
        }
    }

    private Task NavigationBarBackCommandExecuted()
    {
        // Null parameters mean a plain back navigation. The flag is added only when this page was
        // opened with ShouldClearHistory set.
        NavigationParameters navigationParameters = null;

        if (_shouldClearData)
        {
            navigationParameters = new NavigationParameters
            {
                [NavigationParameterConstants.ShouldClearHistory] = true
            };
        }
            
        return NavigationService.NavigateBackAsync(navigationParameters);
    }

    private async Task PayCommandExecuted()
    {
        // Sends the whole Items collection with its selection flags, plus the country code, to the
        // review page, which works out what to pay.
        var navigationParameters = new NavigationParameters
        {
            [NavigationParameterConstants.TransactionSummaryItems] = Items,
            [NavigationParameterConstants.CountryIsoCode] = Transaction.CountryIsoCode
        };

        await DeviceExtensions.InvokeOnMainThreadAsync(async () => await NavigationService.NavigateAsync<ReviewPaymentPageViewModel>(navigationParameters)); 
    }

    private async Task SaveDownloadedFile(ResponseData<FileData> responseData)
    {
        await _downloadsManager.SaveFile(responseData.Data);
    }
    
    private void SelectCenterTransactionCommandExecuted(CentreTransactionItemModel row)
    {
        // A null row is allowed; SelectCenterCommandExecuted passes null to clear the single
        // selection.
        SelectedCenterGroupTransaction = row;

        // Selecting a transaction inside a different expanded group deselects the group that was
        // previously selected as a whole.
        if (ExpandedCenterTransactionItem != null && ExpandedCenterTransactionItem != _selectedCenterGroup && _selectedCenterGroup != null)
        {
            _selectedCenterGroup.IsSelected = false;
        }

        // With several summaries and a row not marked single-selection, summaries that share no
        // centre number with the row's LocalCentreNumbers have their transactions deselected.
        // Example: row centres {12}; a summary with {12, 13} keeps its selections, while one with
        // {20} is cleared.
        if (Items.Count > 1 && _selectedCenterGroupTransaction != null && !_selectedCenterGroupTransaction.IsSingleSelection)
        {
            var centres = OriginTransactionSummaries.Where(i => !i.TransactionSummary.CentreNumbers.Any(n =>
                _selectedCenterGroupTransaction.LocalCentreNumbers.Any(l => l.Equals(n))));
            centres.ForEach(c => c.CentreTransactions?.ForEach(d => d.IsSelected = false));
        }

        // Pay availability depends on the flags changed above, so it is re-evaluated on the main
        // thread.
        Device.BeginInvokeOnMainThread(() => PayCommand.RaiseCanExecuteChanged());
    }

    private async Task TryGetTransactionDetails(Centre centreDetails, CancellationToken cancellationToken = default)
    {
        // HideLoader is called in the success branch below. OnNavigatedToAsync also hides the
        // loader afterwards.
        ShowLoader(false);

        // Both requests are started before awaiting, so they run concurrently. Reading Result
        // after WhenAll does not block.
        var centerTransactionsTask = ProcessRequest(() => _transactionsRemoteService.GetMySummaryTransactions(centreDetails.Address.CountryIsoCode,
                    cancellationToken));

        var countriesTask = ProcessRequest(() => _countriesRemoteService.GetCountries(cancellationToken));

        await Task.WhenAll(centerTransactionsTask, countriesTask);

        var centerTransactions = centerTransactionsTask.Result;
        var countriesResponse = countriesTask.Result;

        if (centerTransactions.IsSuccessful && countriesResponse.IsSuccessful)
        {
            // Each returned transaction overwrites Transaction in turn, so the last one ends up
            // loaded. The location filter is set to the checkout centre.
            foreach (var transaction in centerTransactions.Data)
            {
                Transaction = transaction;

                Transaction.FormatedPrice =
                    Transaction.SumPrice.ToPriceFormat(Transaction.Currency, Translator);

                // Country name is matched on the three-letter ISO code and stays null when no
                // country matches.
                Transaction.CountryName =
                    countriesResponse.Data.FirstOrDefault(x => x.IsoCodeThreeLetter == transaction.CountryIsoCode)?.Name;

                OriginTransactionSummaries =
                    new ObservableRangeCollection<TransactionSummaryItemModel>(
                        TransactionsMapper.ToTransactionSummaryItemModels(Transaction.TransactionSummaries));

                FilterState.Locations = new List<int> { centreDetails.CentreNumber };

                OnPropertyChanged(nameof(Locations));
                OnPropertyChanged(nameof(IsPayBalance));
            }

            DeviceExtensions.InvokeOnMainThreadAndForget(() => HideLoader(false));
        }
    }

    private void SelectCenterCommandExecuted(TransactionSummaryItemModel row)
    {
        // The setter deselects the previous group if this is a different one.
        SelectedCenterGroup = row;

        // When another group is expanded, its transactions are reset so selections don't span two
        // groups.
        if (ExpandedCenterTransactionItem != null && ExpandedCenterTransactionItem != _selectedCenterGroup)
        {
            ExpandedCenterTransactionItem.CentreTransactions?.ForEach(c =>
            {
                c.IsSelected = false;
                c.IsDisabled = false;
            });
        }

        // An unselected group disables and deselects its transactions. It also drops the
        // single-transaction selection through SelectCenterTransactionCommandExecuted(null), which
        // skips the centre-matching pass because the row is null.
        if (_selectedCenterGroup is { IsSelected: false })
        {
            _selectedCenterGroup.CentreTransactions?.ForEach(c =>
            {
                c.IsSelected = false;
                c.IsDisabled = true;
            });

            if (SelectedCenterGroupTransaction != null)
            {
                SelectedCenterGroupTransaction.IsSelected = false;
            }
                
            SelectCenterTransactionCommandExecuted(null);
        }
        else if (_selectedCenterGroup is { IsSelected: true })
        {
            // A selected group stands for all its transactions, so they are left enabled but
            // individually deselected.
            _selectedCenterGroup.CentreTransactions?.ForEach(c =>
            {
                c.IsSelected = false;
                c.IsDisabled = false;
            });
        }

        Device.BeginInvokeOnMainThread(() => PayCommand.RaiseCanExecuteChanged());
        // Raised explicitly so bindings re-read the group after its flags changed.
        OnPropertyChanged(nameof(SelectedCenterGroup));
    }

    private async Task TryGetTransactionDetailsForDeeplink()
    {
        // Does nothing unless CanPreloadDeeplinkData stored a transaction. The load uses a default
        // cancellation token.
        if (_deeplinkTransaction != null)
        {
            InitTransactionsList(_deeplinkTransaction);
        
            await LoadTransactionSummary(true, default);
        }
    }

    /// <summary>
    /// Builds the language-choice popup: two buttons whose codes come from ReportTypeOption, plus
    /// translated title and message.
    /// </summary>
    private NavigationParameters CreatePopupNavigationParameters()
    {
        return new NavigationParameters
        {
            {
                NavigationParameterConstants.ActionPopupButtons, new List<ActionPopupButton>
                {
                    new()
                    {
                        Title = Translator[TranslationConstants.DownloadInvoiceEnglishFileButtonText],
                        ButtonCode = (int)ReportTypeOption.English,
                        ButtonStyle = ActionPopupButtonStyle.RegularWhite
                    },
                    new()
                    {
                        Title = Translator[TranslationConstants.DownloadInvoiceOriginalFileButtonText],
                        ButtonCode = (int)ReportTypeOption.Original,
                        ButtonStyle = ActionPopupButtonStyle.LightOrange
                    }
                }
            },
            {
                NavigationParameterConstants.InformationPopupMessageLabel,
                Translator[TranslationConstants.DownloadInvoicePopupMessage]
            },
            {
                NavigationParameterConstants.InformationPopupTitleLabel,
                Translator[TranslationConstants.DownloadInvoicePopupTitle]
            }
        };
    }

    /// <summary>
    /// Lets the command read the computed property, which is re-evaluated on each
    /// RaiseCanExecuteChanged.
    /// </summary>
    private bool PayCommandCanExecute()
    {
        return CanExecutePayCommand;
    }
}
