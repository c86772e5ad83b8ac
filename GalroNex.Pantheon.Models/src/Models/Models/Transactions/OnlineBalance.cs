namespace GalroNex.Pantheon.Models.Models.Transactions;

using System.Diagnostics;

using GalroNex.Pantheon.Models.Models.Common;

/// <summary>
/// The amount owed at a centre, kept as two prices. PayableAmount prefers LocalBalance and falls
/// back to Balance only when LocalBalance is null, so a local balance of zero still wins. If both
/// are null, PayableAmount is null.
/// </summary>
public sealed class OnlineBalance
{
    /// <summary>
    /// Gets or sets the balance value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BasePrice? balance;

    /// <summary>
    /// Gets or sets the local balance value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BasePrice? localBalance;

    /// <summary>
    /// Gets or sets the balance value.
    /// </summary>
    public BasePrice? Balance { get => this.balance; set => this.balance = value; }

    /// <summary>
    /// Gets or sets the local balance value.
    /// </summary>
    public BasePrice? LocalBalance { get => this.localBalance; set => this.localBalance = value; }

    /// <summary>
    /// Gets the payable amount.
    /// </summary>
    public BasePrice? PayableAmount => this.LocalBalance ?? this.Balance;
}
