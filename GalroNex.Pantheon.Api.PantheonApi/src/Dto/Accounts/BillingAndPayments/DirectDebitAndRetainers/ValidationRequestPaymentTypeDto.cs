/*
 * Kind of payment a validation request covers: direct debit or return of retainer.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers
{
    public enum ValidationRequestPaymentTypeDto
    {
        DirectDebit,
        ReturnOfRetainer
    }
}
