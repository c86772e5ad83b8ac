using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Transactions;

/// <summary>
/// Payment gateway result for a single transaction; ResponseCode can be null while Status always
/// holds a value, which defaults to the enum's zero member.
/// </summary>
public sealed class TransactionDetailsResponse
{
    #region Fields

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PaymentResponseCode? responseCode;
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PaymentTransactionStatus status;
    #endregion
    
    #region Properties

    /// <summary>
    /// Gets or sets the PSP payment gateway response code, for specific error handling
    /// </summary>
    public PaymentResponseCode? ResponseCode
    {
        // Null means the gateway gave no specific code to branch on.
        get => responseCode;
        set => responseCode = value;
    }
    
    /// <summary>
    /// Gets or sets the PSP transaction status
    /// </summary>
    public PaymentTransactionStatus Status
    {
        get => status;
        set => status = value;
    }

    #endregion
}
