/*
 * Payment kinds for a validation request; Retainer is another name for ReturnOfRetainer (1).
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public enum ValidationRequestPaymentType
    {
        DirectDebit = 0,
        ReturnOfRetainer = 1,
        Retainer = ReturnOfRetainer
    }
}
