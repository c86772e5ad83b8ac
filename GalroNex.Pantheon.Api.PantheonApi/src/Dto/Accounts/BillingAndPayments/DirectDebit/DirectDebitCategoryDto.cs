/*
 * Direct debit schemes stored in a byte, with the same names and values as DirectDebitTypeDto.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public enum DirectDebitCategoryDto : byte
    {
        Simple,
        SEPA,
        DirectDebit,
        ACH,
        PAD
    }
}
