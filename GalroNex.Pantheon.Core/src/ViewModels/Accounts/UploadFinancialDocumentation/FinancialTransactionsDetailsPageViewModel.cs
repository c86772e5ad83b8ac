/*
 * Shows transaction summaries and their centre transactions, and lets the user open an upload page
 * for a single centre transaction. On forward navigation, OnNavigatedToAsync reads the Transaction
 * passed in, builds the list and loads the summary. If exactly one summary item results, it
 * fetches that item's centre transactions straight away. Filtering works through the filter config
 * built in ResetFilter, whose state GetTransactionsRequest then reads. Centre transaction results
 * and loading flags are written back to the item models on the main thread.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation;

public sealed class FinancialTransactionsDetailsPageViewModel : BaseInvoicesAndTransactionsDetailsViewModel
{
    /// <summary>
    /// Built once in the constructor and exposed through UploadFinancialDocumentCommand; the tapped
    /// centre transaction item is passed to OnUploadFinancialDocumentButtonTappedAsync.
    /// </summary>
    private readonly IAsyncCommand<CentreTransactionItemModel> uploadFinancialDocumentCommand;

    public FinancialTransactionsDetailsPageViewModel(IBaseService baseService, ITransactionsRemoteService transactionsRemoteService) : base(baseService, transactionsRemoteService)
    {
        uploadFinancialDocumentCommand = new CustomAsyncCommand<CentreTransactionItemModel>(OnUploadFinancialDocumentButtonTappedAsync);
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        // Coming back from the upload page skips the reload, so the current list and filter state
        // stay as they were. The toast appears only when the flag is present and true; if the key
        // is missing or false, nothing is shown.
        if (navigationParameters.NavigationMode == NavigationMode.Back)
        {
            if (navigationParameters.TryGetValue(FinancialDocumentationKeys.IsFinancialDocumentSuccessfullyUploaded, out bool isFinancialDocumentSuccessfullyUploaded) && isFinancialDocumentSuccessfullyUploaded)
            {
                ToastService.Success(string.Empty, Translator[FinancialDocumentationKeys.FileUploadSuccessMessage]);
            }

            return;
        }

        // The summary loads only when a Transaction is passed under this key; otherwise no list is
        // built here.
        if (navigationParameters.TryGetValue(InvoicesAndTransactionsNavigationKeys.TransactionSummaryItem, out Transaction transactionItem))
        {
            InitTransactionsList(transactionItem);

            await LoadTransactionSummary(true, cancellationToken);
        }

        // This runs only for exactly one item. With zero or several items nothing is fetched here,
        // and a null Items makes the pattern false.
        if (Items?.Count is 1)
        {
            await GetAndShowCentreTransactions(Items.FirstOrDefault(), cancellationToken);
        }

        HideLoader();
    }

    public IAsyncCommand<CentreTransactionItemModel> UploadFinancialDocumentCommand => uploadFinancialDocumentCommand;

    protected override FilterConfig ResetFilter(bool clearState = false)
    {
        // When clearState is true, a new state with no From/To dates replaces the current one,
        // dropping all selections; when false, the current FilterState is reused so existing
        // selections remain.
        var filterState = clearState
            ? new TransactionsFilterState
            {
                From = null,
                To = null
            }
            : FilterState;

        // Folders are added in this order: location, status, then expiry date range. ResetFilter
        // is passed as its own reset callback so the filter UI can rebuild a cleared config.
        var filterConfig = new FilterConfigBuilder(filterState)
        .WithFolder(InvoicesAndTransactionsFilter.TransactionsFilterFolders.Location(
            Translator.Translate(TranslationKey.InvoicesAndTransactionsFilterLabelsLocation),
            InvoicesAndTransactionsFilter.TransactionsFilterData.GetFilterLocations(Transaction)))
        .WithFolder(InvoicesAndTransactionsFilter.TransactionsFilterFolders.Status(
            Translator.Translate(TranslationKey.InvoicesAndTransactionsFilterLabelsStatus),
            InvoicesAndTransactionsFilter.TransactionsFilterData.GetFilterStatuses(OriginTransactionSummaries)))
        .WithFolder(InvoicesAndTransactionsFilter.TransactionsFilterFolders.ExpiryDateRange(
            Translator.Translate(TranslationKey.InvoicesAndTransactionsFilterLabelsExpiryDate)))
        .WithReducer(InvoicesAndTransactionsFilter.TransactionsFilterReducer.Reduce)
        .WithApplyCommand(ApplyFilterCommand)
        .WithResetFilter(ResetFilter)
        .Build();

        return filterConfig;
    }

    public override async Task ExecuteApplyFilterCommand(FilterState filterState)
    {
        await ExecuteFilterCommand(filterState);
    }

    protected override void LoadSuccessfulCentreTransactions(TransactionSummaryItemModel transactionSummaryItem, ResponseData<PagedList<CentreTransaction>> centreTransactions)
    {
        // Item properties are set on the main thread and not awaited, so this method returns
        // before TotalCount, TotalPages and the item list are updated.
        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
            transactionSummaryItem.TotalCount = centreTransactions.Data.TotalCount;
            transactionSummaryItem.TotalPages = centreTransactions.Data.TotalPages;
            transactionSummaryItem.UpdateCentreTransactions(TransactionsMapper.ToCentreTransactionItemModels(centreTransactions.Data.Results), GetFormattedPriceForTransaction,
                GetFormattedExchangePriceForTransaction);
        });
    }

    protected override void ExecuteOperationAfterTransactionRequest(TransactionSummaryItemModel transactionSummaryItem)
    {
        // The loading flag is cleared on the main thread after each request, in the same
        // fire-and-forget way.
        DeviceExtensions.InvokeOnMainThreadAndForget(() => transactionSummaryItem.IsLoading = false);
    }

    private async Task OnUploadFinancialDocumentButtonTappedAsync(CentreTransactionItemModel centreTransaction)
    {
        // The upload page receives the tapped item under CentreTransactionItemModel.
        var navigationParameters = new NavigationParameters
        {
            [FinancialDocumentationKeys.CentreTransactionItemModel] = centreTransaction
        };

        await NavigationService.NavigateAsync<UploadFinancialDocumentationPageViewModel>(navigationParameters);
    }

    protected override TransactionsRequest GetTransactionsRequest(IEnumerable<int> centreNumbers, int currentPage = 1)
    {
        // The request is limited to the single type TransactionTypes.IDR. It takes statuses and
        // dates from FilterState and text from SearchTerm. It asks for 10 results per page,
        // starting at page 1 unless a later page is passed in.
        return new TransactionsRequest
        {
            CentreNumbers = centreNumbers,
            TransactionTypes = new List<string>{ TransactionTypes.IDR.ToString() },
            PaymentStatuses = FilterState.Statuses,
            FromDate = FilterState.From,
            ToDate = FilterState.To,
            SearchText = SearchTerm,
            Page = currentPage,
            PageSize = 10
        };
    }
}
