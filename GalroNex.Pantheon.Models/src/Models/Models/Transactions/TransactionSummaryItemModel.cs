using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Transactions;

/// <summary>
/// Represents a transaction item
/// </summary>
public sealed class TransactionSummaryItemModel : ObservableObject
{
    #region Fields

    [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
    private TransactionSummary transactionSummary;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string formatedPrice;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string centerName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isOpsCentre;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<CentreTransactionSummary> centreTransactionSummaries;
    
    /// <summary>
    /// The more button starts enabled and loading starts true, so the button stays hidden until the
    /// first load ends.
    /// </summary>
    private bool isExpanded = false;
    private bool isSelected = false;
    private bool isLoading = true;
    private bool isMoreButtonVisible = true;
    private bool isSoaEnabled = false;
    /// <summary>
    /// Pages are numbered from 1; currentPage is the next page to request and moves only in
    /// UpdateCentreTransactions or ClearCentreTransactions.
    /// </summary>
    private int currentPage = 1;
    private int totalPages = 1;
    private int totalCount = 1;
    private ObservableRangeCollection<CentreTransactionItemModel> centreTransactions;
    #endregion
    
    #region Properties

    public TransactionSummary TransactionSummary
    {
        get => transactionSummary;
        set => transactionSummary = value;
    }

    /// <summary>
    /// Holds the currency for this transaction
    /// </summary>
    public Currency? Currency => TransactionSummary.Prices?.FirstOrDefault()?.Currency;

    /// <summary>
    /// Sums all the prices related to this transaction.
    /// Can contains a transaction price in multiple currencies.
    /// </summary>
    public decimal SumPrice => TransactionSummary.Prices?.Sum(d => d.Amount ?? decimal.Zero) ?? decimal.Zero;

    /// <summary>
    /// Holds the formatted price and currency for the <see cref="SumPrice"/> property
    /// </summary>
    public string FormatedPrice { get => formatedPrice; set => formatedPrice = value; }
    
    /// <summary>
    /// Gets the CentreNumber to be used from this Transaction collection
    /// </summary>
    public int CentreTransactionsCenterNumber => TransactionSummary.CentreNumbers.First();

    /// <summary>
    /// Checks if the formated price property is visible or not
    /// </summary>
    public bool IsFormatedPriceVisible => SumPrice > decimal.Zero;
    
    /// <summary>
    /// Kept apart from TransactionSummary.CentreName; neither value updates the other.
    /// </summary>
    public string CentreName
    {
        get => centerName;
        set => centerName = value;
    }

    /// <summary>
    /// Represents if this centre's transaction summary is an Ops Centre
    /// </summary>
    public bool IsOpsCentre
    {
        get => isOpsCentre;
        set => isOpsCentre = value;
    }

    public List<CentreTransactionSummary> CentreTransactionSummaries
    {
        get => centreTransactionSummaries;
        set => centreTransactionSummaries = value;
    }

    /// <summary>
    /// Holds all the centre transactions for a specific TransactionSummary, this is to reset the transactions when we change filters for example
    /// </summary>
    public ObservableRangeCollection<CentreTransactionItemModel> CentreTransactions
    {
        get => centreTransactions;
        set => SetProperty(ref centreTransactions, value);
    }
    
    public bool IsExpanded
    {
        get => isExpanded;
        set => SetProperty(ref isExpanded, value);
    }

    /// <summary>
    /// Selection cascades to the items already loaded; items added later keep their own state.
    /// </summary>
    public bool IsSelected
    {
        get => isSelected;
        set
        {
            SetProperty(ref isSelected, value);
            UpdateIsSelected();
        }
    }

    public bool IsLoading
    {
        get => isLoading;
        set
        {
            // IsMoreButtonVisible depends on IsLoading, so its change is raised only when the
            // value really changes.
            if (SetProperty(ref isLoading, value))
            {
                OnPropertyChanged(nameof(IsMoreButtonVisible));
            }
        }
    }
    
    public int CurrentPage => currentPage;

    public int TotalPages
    {
        get => totalPages;
        set => SetProperty(ref totalPages, value);
    }
    
    public int TotalCount
    {
        get => totalCount;
        set => SetProperty(ref totalCount, value);
    }
    
    public bool IsSoaEnabled
    {
        get => isSoaEnabled;
        set => SetProperty(ref isSoaEnabled, value);
    }

    /// <summary>
    /// Hidden while loading, when nothing is loaded, or once the last page has been reached.
    /// </summary>
    public bool IsMoreButtonVisible => !IsLoading && CentreTransactions?.Any() == true && isMoreButtonVisible;

    public bool HasCentreTransactions => CentreTransactions != null && CentreTransactions.Any();
    #endregion
    
    #region Methods

    /// <summary>
    /// Clears the <see cref="CentreTransactions"/> collection and resets parameters
    /// </summary>
    public void ClearCentreTransactions()
    {
        // Create a new collection for the binding to update and send notification
        CentreTransactions = new ObservableRangeCollection<CentreTransactionItemModel>();
        // The next load starts at page 1 again, and the more button may show once items arrive.
        currentPage = 1;
        isMoreButtonVisible = true;
        OnPropertyChanged(nameof(IsMoreButtonVisible));
        OnPropertyChanged(nameof(HasCentreTransactions));
    }
    
    /// <summary>
    /// Updates the <see cref="CentreTransactions"/> centre transactions with some injected properties
    /// </summary>
    /// <param name="centreTransactions"></param>
    /// <param name="getFormattedPriceForTransaction"></param>
    /// <param name="getFormattedExchangePriceForTransaction"></param>
    public void UpdateCentreTransactions(IEnumerable<CentreTransactionItemModel> centreTransactions, 
        Func<CentreTransactionItemModel, string> getFormattedPriceForTransaction, Func<CentreTransactionItemModel, string> getFormattedExchangePriceForTransaction)
    {
        // An empty page leaves currentPage, the button and the collection as they were and raises
        // no notifications.
        if (!centreTransactions.Any())
        {
            return;
        }
        
        // Update the properties required
        foreach (var transaction in centreTransactions)
        {
            // Each item takes its centre numbers and single-selection mode from the summary; for
            // an Ops Centre IsSingleSelection is true.
            transaction.LocalCentreNumbers = TransactionSummary.CentreNumbers;
            transaction.IsSingleSelection = TransactionSummary.IsOpsCentre;
            transaction.FormattedPrice = getFormattedPriceForTransaction.Invoke(transaction);
            transaction.FormattedExchangePrice = getFormattedExchangePriceForTransaction.Invoke(transaction);
        }

        // Checked before the increment, e.g. with totalPages 3 the third load sees currentPage 3
        // and hides the button.
        if (currentPage >= totalPages)
        {
            isMoreButtonVisible = false;
        }
        
        // If the collection is empty, just directly set the collection, this offers the ability to cache the collection and no wait on each load by adding the items 1 by one.
        if (CentreTransactions == null || !CentreTransactions.Any())
        {
            CentreTransactions = new ObservableRangeCollection<CentreTransactionItemModel>(centreTransactions);
        }
        else
        {
            // Use the range addition to send the data in a more performant way
            CentreTransactions.AddRange(centreTransactions);
        }
        // Raised by hand, since neither derived property has a setter that would notify.
        currentPage++;
        OnPropertyChanged(nameof(IsMoreButtonVisible));
        OnPropertyChanged(nameof(HasCentreTransactions));
    }

    /// <summary>
    /// Property changed on selection this transaction collection, updates the underlying list
    /// </summary>
    private void UpdateIsSelected()
    {
        
        if (CentreTransactions == null)
        {
            return;
        }
        foreach (var centreTransaction in CentreTransactions)
        {
            centreTransaction.IsSelected = IsSelected;
        }
    }
    #endregion
}
