/*
 * Byte-backed direct debit schemes, matching DirectDebitCategoryDto member for member, with Simple
 * as 0.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public enum DirectDebitTypeDto : byte
    {
        Simple,
        SEPA,
        DirectDebit,
        ACH,
        PAD
    }
}
