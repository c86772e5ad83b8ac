/*
 * The last return request for a location; a null CreateDate makes DepositBalanceLocation act as if
 * there were no request.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public sealed class LastReturnOfRetainerRequest
    {
        #region Public Properties

        public DateTime? CreateDate { get; set; }

        public bool IsPartial { get; set; }

        #endregion
    }
}
