namespace GalroNex.Pantheon.Models.Models.Transactions;

using System;
using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// Request to pay a set of invoices by card. InvoiceIds and InvoiceNumbers are separate, nullable
/// lists, and nothing here requires either one to be present or keeps them consistent. Both are
/// held as IEnumerable, so a lazily built sequence is read again each time it is enumerated.
/// Duplicates in either list are kept as they are.
/// </summary>
public sealed class PayInvoicesRequest
{
    /// <summary>
    /// Gets or sets the consolidated invoice numbers.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<int>? invoiceIds;

    /// <summary>
    /// Gets or sets the invoice numbers.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEnumerable<string>? invoiceNumbers;

    /// <summary>
    /// Gets or sets the payment card ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? paymentCardId;

    /// <summary>
    /// Gets or sets the centre number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? centreNumber;

    /// <summary>
    /// Gets or sets the consolidated invoice numbers.
    /// </summary>
    [Obsolete("Should be removed")]
    public IEnumerable<int>? InvoiceIds { get => this.invoiceIds; set => invoiceIds = value; }

    /// <summary>
    /// Gets or sets the invoice numbers.
    /// </summary>
    public IEnumerable<string>? InvoiceNumbers { get => this.invoiceNumbers; set => this.invoiceNumbers = value; }

    /// <summary>
    /// Gets or sets the payment card ID.
    /// </summary>
    public int? PaymentCardId { get => this.paymentCardId; set => this.paymentCardId = value; }

    /// <summary>
    /// Gets or sets the centre number.
    /// </summary>
    public int? CentreNumber { get => this.centreNumber; set => this.centreNumber = value; }
}
