/*
 * Wraps a single guarantee text string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitGuaranteeDto
    {
        public string Guarantee { get; set; }
    }
}
