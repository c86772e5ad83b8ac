namespace GalroNex.Pantheon.Models.Models.Transactions;

using System.Diagnostics;

public sealed class PaymentResponse
{
    /// <summary>
    /// Gets or sets the payment request status.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? paymentRequestStatusId;

    /// <summary>
    /// Gets or sets the failure message.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? failureMessage;

    /// <summary>
    /// Gets or sets the invoice ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? invoiceId;

    /// <summary>
    /// Gets or sets the invoice number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? invoiceNumber;

    /// <summary>
    /// Gets or sets the response code.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PaymentResponseCode responseCode;

    /// <summary>
    /// Gets or sets the HCC URL.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? hccUrl;

    /// <summary>
    /// Gets or sets the merchant reference.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? merchantReference;

    /// <summary>
    /// Gets or sets the payment request type ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int paymentRequestTypeId;

    /// <summary>
    /// Gets or sets the provider transaction ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? paymentProviderTransactionIdentifier;

    /// <summary>
    /// Gets or sets the payment provider identifier.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? paymentProviderIdentifier;

    /// <summary>
    /// Gets or sets the transaction result.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? paymentProviderReferenceResult;

    /// <summary>
    /// Gets or sets the confirmation URL.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? confirmationUrl;

    /// <summary>
    /// Gets or sets the payment request ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? paymentRequestId;

    /// <summary>
    /// Gets or sets the payment request status.
    /// </summary>
    public int? PaymentRequestStatusId { get => this.paymentRequestStatusId; set => this.paymentRequestStatusId = value; }

    /// <summary>
    /// Gets or sets the failure message.
    /// </summary>
    public string? FailureMessage { get => this.failureMessage; set => this.failureMessage = value; }

    /// <summary>
    /// Gets or sets the invoice ID.
    /// </summary>
    public int? InvoiceId { get => this.invoiceId; set => this.invoiceId = value; }

    /// <summary>
    /// Gets or sets the invoice number.
    /// </summary>
    public string? InvoiceNumber { get => this.invoiceNumber; set => this.invoiceNumber = value; }

    /// <summary>
    /// Gets or sets the response code.
    /// </summary>
    public PaymentResponseCode ResponseCode { get => this.responseCode; set => this.responseCode = value; }

    /// <summary>
    /// Gets or sets the HCC URL.
    /// </summary>
    public string? HccUrl { get => this.hccUrl; set => this.hccUrl = value; }

    /// <summary>
    /// Gets or sets the merchant reference.
    /// </summary>
    public string? MerchantReference { get => this.merchantReference; set => this.merchantReference = value; }

    /// <summary>
    /// Gets or sets the payment request type ID.
    /// </summary>
    public int PaymentRequestTypeId { get => this.paymentRequestTypeId; set => this.paymentRequestTypeId = value; }

    /// <summary>
    /// Gets or sets the provider transaction ID.
    /// </summary>
    public string? PaymentProviderTransactionIdentifier { get => this.paymentProviderTransactionIdentifier; set => this.paymentProviderTransactionIdentifier = value; }

    /// <summary>
    /// Gets or sets the payment provider identifier.
    /// </summary>
    public string? PaymentProviderIdentifier { get => this.paymentProviderIdentifier; set => this.paymentProviderIdentifier = value; }

    /// <summary>
    /// Gets or sets the transaction result.
    /// </summary>
    public string? PaymentProviderReferenceResult { get => this.paymentProviderReferenceResult; set => this.paymentProviderReferenceResult = value; }

    /// <summary>
    /// Gets or sets the confirmation URL.
    /// </summary>
    public string? ConfirmationUrl { get => this.confirmationUrl; set => this.confirmationUrl = value; }

    /// <summary>
    /// Gets or sets the payment request ID.
    /// </summary>
    public int? PaymentRequestId { get => this.paymentRequestId; set => this.paymentRequestId = value; }
}
