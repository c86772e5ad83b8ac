/*
 * Bank account kinds; Retainer shares value 1 with RequestOfReturn, so the two can't be told
 * apart.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public enum AvailableBankAccountType
    {
        Unknown = 0,
        RequestOfReturn = 1,
        DirectDebitMandate = 2,
        Retainer = RequestOfReturn
    }
}
