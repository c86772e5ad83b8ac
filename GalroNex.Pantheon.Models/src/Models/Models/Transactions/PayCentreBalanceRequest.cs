namespace GalroNex.Pantheon.Models.Models.Transactions;

using System.Diagnostics;

/// <summary>
/// Request to pay a centre's whole balance by card. CentreNumber and FinancialAccountId are
/// non-nullable and default to zero when not set. PaymentCardId is nullable, so the request can be
/// sent without naming a card.
/// </summary>
public sealed class PayCentreBalanceRequest
{
    /// <summary>
    /// Gets the centre number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int centreNumber;

    /// <summary>
    /// Gets the payment card ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? paymentCardId;

    /// <summary>
    /// Gets the financial account ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int financialAccountId;

    /// <summary>
    /// Gets the centre number.
    /// </summary>
    public int CentreNumber { get => this.centreNumber; set => this.centreNumber = value; }

    /// <summary>
    /// Gets the payment card ID.
    /// </summary>
    public int? PaymentCardId { get => this.paymentCardId; set => this.paymentCardId = value; }

    /// <summary>
    /// Gets the financial account ID.
    /// </summary>
    public int FinancialAccountId { get => this.financialAccountId; set => this.financialAccountId = value; }
}
