/*
 * Plain data holder for one transaction filter choice, pairing a display title with an untyped
 * value and the transaction type and invoice payment status it carries; no logic links the
 * members.
 */
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.Invoices;

namespace GalroNex.Pantheon.Models.Models.Transactions;

public sealed class TransactionsFilterOption
{
    #region Fields
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
    private string title;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object value;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TransactionTypes transactionType;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private InvoicePaymentStatus invoicePaymentStatus;

    #endregion
    
    #region Properties

    public string Title
    {
        get => title;
        set => title = value;
    }

    public object Value
    {
        get => value;
        // The field is also named value, so this. is needed; without it the setter would assign
        // the parameter to itself and the field would never change.
        set => this.value = value;
    }

    public TransactionTypes TransactionType
    {
        get => transactionType;
        set => transactionType = value;
    }

    public InvoicePaymentStatus InvoicePaymentStatus
    {
        get => invoicePaymentStatus;
        set => invoicePaymentStatus = value;
    }

    #endregion
}
