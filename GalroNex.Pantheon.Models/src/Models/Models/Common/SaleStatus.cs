/*
 * Sale statuses from 10000 in steps of 10, plus Undefined at 1; the value 0 names no status.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    using System.ComponentModel;

    public enum SaleStatus
    {
        Undefined = 1,
        Confirmed = 10000,

        [Description("HOME.BOOKINGS.CANCELLED")]
        Cancelled = 10010,

        [Description("HOME.BOOKINGS.PROVISIONAL")]
        Provisional = 10020,
        CheckedIn = 10030,
        CheckedOut = 10040,
        Overdue = 10050,
        Quote = 10060,
        NoShow = 10070,
        RollbackCancelled = 10080,
        ProvisionalOnlineLock = 10090,
        OnlineLockCancelled = 10100,
        /// <summary>
        /// Historical equals CheckedOut (10040) and ConfirmedCancellation equals Cancelled (10010);
        /// only Cancelled and Provisional carry Description keys.
        /// </summary>
        Historical = CheckedOut,
        ConfirmedCancellation = Cancelled
    }
}
