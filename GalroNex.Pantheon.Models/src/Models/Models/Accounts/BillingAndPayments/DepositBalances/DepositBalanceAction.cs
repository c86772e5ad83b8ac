/*
 * Actions offered on a deposit balance, values 0 to 4.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public enum DepositBalanceAction
    {
        NoActionAvailable = 0,
        RequestDepositReturn = 1,
        RequestPartialDepositReturn = 2,
        AmendBankDetailsForPartialDepositReturn = 3,
        AmendBankDetailsForFullDepositReturn = 4,
        /// <summary>
        /// These four aliases add no values: RETURN and Return both equal 1, PARTIAL_REFUND equals
        /// 2, and Amend equals 4, the full-return amendment.
        /// </summary>
        RETURN = RequestDepositReturn,
        PARTIAL_REFUND = RequestPartialDepositReturn,
        Return = RequestDepositReturn,
        Amend = AmendBankDetailsForFullDepositReturn
    }
}
