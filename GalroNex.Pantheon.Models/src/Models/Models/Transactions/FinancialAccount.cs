namespace GalroNex.Pantheon.Models.Models.Transactions;

using System.Diagnostics;

/// <summary>
/// Pairs a financial account with a centre and an account type. Every member is nullable, so a
/// missing value reads as null rather than zero, and callers must check each one before use.
/// </summary>
public sealed class FinancialAccount
{
    /// <summary>
    /// The financial account ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? financialAccountId;

    /// <summary>
    /// The financial account ID.
    /// </summary>
    public int? FinancialAccountId { get => this.financialAccountId; set => this.financialAccountId = value; }

    /// <summary>
    /// The centre number.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? centreNumber;

    /// <summary>
    /// The centre number.
    /// </summary>
    public int? CentreNumber { get => this.centreNumber; set => this.centreNumber = value; }

    /// <summary>
    /// The financial account type ID.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? financialAccountTypeId;

    /// <summary>
    /// The financial account type ID.
    /// </summary>
    public int? FinancialAccountTypeId { get => this.financialAccountTypeId; set => this.financialAccountTypeId = value; }
}
