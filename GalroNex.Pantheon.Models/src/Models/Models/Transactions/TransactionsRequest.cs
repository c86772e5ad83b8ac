/*
 * Carries the query for one page of transactions, adding type, centre, payment status, date range
 * and search text filters to the paging data inherited from PagedRequest.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.Invoices;

namespace GalroNex.Pantheon.Models.Models.Transactions;

public sealed class TransactionsRequest : PagedRequest
{
    #region Fields

    /// <summary>
    /// Nothing here sets defaults, so any filter left unassigned stays null, unlike
    /// TransactionsFilterState, which starts with empty lists and a six-month range.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<string> transactionTypes;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<int> centerNumbers;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<InvoicePaymentStatus> paymentStatuses;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? fromDate;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? toDate;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string searchText;
    #endregion
    
    #region Properties
    
    public IEnumerable<string> TransactionTypes
    {
        get => transactionTypes;
        set => transactionTypes = value;
    }
    
    public IEnumerable<int> CentreNumbers
    {
        get => centerNumbers;
        set => centerNumbers = value;
    }
    
    public IEnumerable<InvoicePaymentStatus> PaymentStatuses
    {
        get => paymentStatuses;
        set => paymentStatuses = value;
    }
    
    /// <summary>
    /// Both dates are nullable, so either end of the range can be left unset.
    /// </summary>
    public DateTime? FromDate
    {
        get => fromDate;
        set => fromDate = value;
    }
    
    public DateTime? ToDate
    {
        get => toDate;
        set => toDate = value;
    }
    
    public string SearchText
    {
        get => searchText;
        set => searchText = value;
    }
    
    #endregion
}
