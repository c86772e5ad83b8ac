/*
 * Two values under five names: Individual equals Personal (0), and the other two aliases equal
 * Business (1).
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public enum DirectDebitAccountType
    {
        Personal = 0,
        Business = 1,
        Individual = Personal,
        AddExitsingPrepSidePaymentmeasure = Business,
        New = Business
    }
}
