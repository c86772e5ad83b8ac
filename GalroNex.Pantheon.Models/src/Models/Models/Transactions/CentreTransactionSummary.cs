namespace GalroNex.Pantheon.Models.Models.Transactions;

using System.Diagnostics;

using GalroNex.Pantheon.Models.Models.Invoices;

/// <summary>
/// Represents a summary of transactions grouped by centre, transaction type and payment status.
/// </summary>
public sealed class CentreTransactionSummary
{
    /// <summary>
    /// Gets or sets the centre transaction number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int centreNumber;

    /// <summary>
    /// Gets or sets the centre transaction name.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? centreName;

    /// <summary>
    /// Gets or sets the ISO code of the centre's country.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? countryIsoCode;

    /// <summary>
    /// Gets or sets the transaction type Id.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? transactionTypeId;

    /// <summary>
    /// Gets or sets the payment status of the transactions in the group.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private InvoicePaymentStatus paymentStatus;

    /// <summary>
    /// Gets or sets the number of transactions in the group.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int count;

    /// <summary>
    /// Gets or sets the centre transaction number.
    /// </summary>
    public int CentreNumber { get => this.centreNumber; set => this.centreNumber = value; }

    /// <summary>
    /// Gets or sets the centre transaction name.
    /// </summary>
    public string? CentreName { get => this.centreName; set => this.centreName = value; }

    /// <summary>
    /// Gets or sets the ISO code of the centre's country.
    /// </summary>
    public string? CountryIsoCode { get => this.countryIsoCode; set => this.countryIsoCode = value; }

    /// <summary>
    /// Gets or sets the transaction type Id.
    /// </summary>
    public string? TransactionTypeId { get => this.transactionTypeId; set => this.transactionTypeId = value; }


    /// <summary>
    /// Gets or sets the payment status of the transactions in the group.
    /// </summary>
    public InvoicePaymentStatus PaymentStatus { get => this.paymentStatus; set => this.paymentStatus = value; }

    /// <summary>
    /// Gets or sets the number of transactions in the group.
    /// </summary>
    public int Count { get => this.count; set => this.count = value; }
}
