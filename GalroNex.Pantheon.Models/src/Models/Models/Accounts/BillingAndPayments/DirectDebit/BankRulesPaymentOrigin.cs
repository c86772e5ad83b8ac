/*
 * Whether a payment is domestic (0, the default) or international (1).
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public enum BankRulesPaymentOrigin
    {
        Domestic = 0,
        International = 1
    }
}
