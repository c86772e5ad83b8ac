/*
 * Defines two code sets for payment outcomes, a transaction status and a response code; in both,
 * later members reuse earlier values, so Timeout equals CurrentlyUnable in any comparison.
 */
namespace GalroNex.Pantheon.Models.Models.Transactions
{
    /// <summary>
    /// NoResult is -1, so Success is 0, the default for unset fields.
    /// </summary>
    public enum PaymentTransactionStatus
    {
        NoResult = -1,
        Success,
        Failure,
        Pending,
        Succeeded = Success,
        SuceededAndNotified = Success
    }

    public enum PaymentResponseCode
    {
        Success,
        RejectedByBank,
        WrongPaymentMethod,
        CurrentlyUnable,
        ServerError,
        /// <summary>
        /// The values jump here: ServerError is 4, and the codes from CanceledByUser on step by
        /// 10000.
        /// </summary>
        CanceledByUser = 10000,
        ExpiredCard = 20000,
        UnknownError = 30000,
        Processing = 40000,
        HttpError = 50000,
        /// <summary>
        /// This Failure is 30000, while PaymentTransactionStatus.Failure is 1, since that enum
        /// counts on from Success at 0.
        /// </summary>
        Failure = UnknownError,
        PaymentFailed = RejectedByBank,
        UserCancelled = CanceledByUser,
        Cancelled = CanceledByUser,
        Timeout = CurrentlyUnable,
        PaymentProviderTimeout = CurrentlyUnable,
        GenericError = UnknownError,
        PRC_SystemError = ServerError,
    }
}
