namespace GalroNex.Pantheon.Models.Models.Transactions;

using System;
using System.Diagnostics;

using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invoices;

public sealed class Invoice
{
    /// <summary>
    /// Gets the invoice id.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? id = default;

    /// <summary>
    /// Gets the payment status id.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private InvoicePaymentStatus? paymentStatusId = default;

    /// <summary>
    /// Gets the currency identifier.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? currencyId = default;

    /// <summary>
    /// Gets the user's language identifier.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? languageId = default;

    /// <summary>
    /// Gets the total amount on the invoice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? totalIncludingTax = default;

    /// <summary>
    /// Gets the outstanding balance on the invoice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? outstandingBalance = default;

    /// <summary>
    /// Gets the centre number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int centreNumber = default;

    /// <summary>
    /// Gets the centre.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CentreBase? centre = default;

    /// <summary>
    /// Gets the account identifier.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? accountId = default;

    /// <summary>
    /// Gets the invoice type identifier.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? invoiceTypeId = default;

    /// <summary>
    /// Gets the invoice excluding tax.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal totalExcludingTax = default;

    /// <summary>
    /// Gets the payment method identifier.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal paymentMethodId = default;

    /// <summary>
    /// Gets the invoice number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? invoiceNumber = default;

    /// <summary>
    /// Gets the invoice date.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? invoiceDate = default;

    /// <summary>
    /// Gets the payment due date.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? paymentDueDate = default;

    /// <summary>
    /// Gets a value indicating whether this is the initial invoice or not.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? isInitialInvoice = default;

    /// <summary>
    /// Gets the legal folio number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? legalFolioNumber = default;

    /// <summary>
    /// Gets the consolidated invoice id the invoice is part of.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? consolidatedInvoiceId = default;

    /// <summary>
    /// Gets the total tax amount on the invoice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? taxTotal = default;

    /// <summary>
    /// Gets the creation date for the invoice record.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime createDate = default;

    /// <summary>
    /// Gets a value indicating whether this invoice has been deleted.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? isDeleted = default;

    /// <summary>
    /// Gets the local amount of the invoice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BasePrice? localAmount = default;

    /// <summary>
    /// Gets the remaining balance.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BasePrice? remainingBalance = default;

    /// <summary>
    /// Gets the exchanged remaining balance.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BasePrice? remainingExchangeBalance;

    /// <summary>
    /// Gets the display reference for the invoice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? displayReference = default;

    /// <summary>
    /// Gets the invoice id.
    /// </summary>
    public string? Id { get => this.id; set => this.id = value; }

    /// <summary>
    /// Gets the payment status id.
    /// </summary>
    public InvoicePaymentStatus? PaymentStatusId { get => this.paymentStatusId; set => this.paymentStatusId = value; }

    /// <summary>
    /// Gets the currency identifier.
    /// </summary>
    public string? CurrencyId { get => this.currencyId; set => this.currencyId = value; }

    /// <summary>
    /// Gets the user's language identifier.
    /// </summary>
    public int? LanguageId { get => this.languageId; set => this.languageId = value; }

    /// <summary>
    /// Gets the total amount on the invoice.
    /// </summary>
    public decimal? TotalIncludingTax { get => this.totalIncludingTax; set => this.totalIncludingTax = value; }

    /// <summary>
    /// Gets the outstanding balance on the invoice.
    /// </summary>
    public decimal? OutstandingBalance { get => this.outstandingBalance; set => this.outstandingBalance = value; }

    /// <summary>
    /// Gets the centre number.
    /// </summary>
    public int CentreNumber { get => this.centreNumber; set => this.centreNumber = value; }

    /// <summary>
    /// Gets the centre.
    /// </summary>
    public CentreBase? Centre { get => this.centre; set => this.centre = value; }

    /// <summary>
    /// Gets the account identifier.
    /// </summary>
    public string? AccountId { get => this.accountId; set => this.accountId = value; }

    /// <summary>
    /// Gets the invoice type identifier.
    /// </summary>
    public int? InvoiceTypeId { get => this.invoiceTypeId; set => this.invoiceTypeId = value; }

    /// <summary>
    /// Gets the invoice excluding tax.
    /// </summary>
    public decimal TotalExcludingTax { get => this.totalExcludingTax; set => this.totalExcludingTax = value; }

    /// <summary>
    /// Gets the payment method identifier.
    /// </summary>
    public decimal PaymentMethodId { get => this.paymentMethodId; set => this.paymentMethodId = value; }

    /// <summary>
    /// Gets the invoice number.
    /// </summary>
    public string? InvoiceNumber { get => this.invoiceNumber; set => this.invoiceNumber = value; }

    /// <summary>
    /// Gets the invoice date.
    /// </summary>
    public DateTime? InvoiceDate { get => this.invoiceDate; set => this.invoiceDate = value; }

    /// <summary>
    /// Gets the payment due date.
    /// </summary>
    public DateTime? PaymentDueDate { get => this.paymentDueDate; set => this.paymentDueDate = value; }

    /// <summary>
    /// Gets a value indicating whether this is the initial invoice or not.
    /// </summary>
    public bool? IsInitialInvoice { get => this.isInitialInvoice; set => this.isInitialInvoice = value; }

    /// <summary>
    /// Gets the legal folio number.
    /// </summary>
    public string? LegalFolioNumber { get => this.legalFolioNumber; set => this.legalFolioNumber = value; }

    /// <summary>
    /// Gets the consolidated invoice id the invoice is part of.
    /// </summary>
    public int? ConsolidatedInvoiceId { get => this.consolidatedInvoiceId; set => this.consolidatedInvoiceId = value; }

    /// <summary>
    /// Gets the total tax amount on the invoice.
    /// </summary>
    public decimal? TaxTotal { get => this.taxTotal; set => this.taxTotal = value; }

    /// <summary>
    /// Gets the creation date for the invoice record.
    /// </summary>
    public DateTime CreateDate { get => this.createDate; set => this.createDate = value; }

    /// <summary>
    /// Gets a value indicating whether this invoice has been deleted.
    /// </summary>
    public bool? IsDeleted { get => this.isDeleted; set => this.isDeleted = value; }

    /// <summary>
    /// Gets the local amount of the invoice.
    /// </summary>
    public BasePrice? LocalAmount { get => this.localAmount; set => this.localAmount = value; }

    /// <summary>
    /// Gets the remaining balance.
    /// </summary>
    public BasePrice? RemainingBalance { get => this.remainingBalance; set => this.remainingBalance = value; }

    /// <summary>
    /// Gets the exchanged remaining balance.
    /// </summary>
    public BasePrice? RemainingExchangeBalance { get => this.remainingExchangeBalance; set => this.remainingExchangeBalance = value; }

    /// <summary>
    /// Gets the display reference for the invoice.
    /// </summary>
    public string? DisplayReference { get => this.displayReference; set => this.displayReference = value; }
}
