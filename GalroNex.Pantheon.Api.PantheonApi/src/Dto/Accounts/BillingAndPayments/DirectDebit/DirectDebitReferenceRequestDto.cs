/*
 * Request holding only a centre number.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitReferenceRequestDto
    {

        public int CentreNumber { get; set; }

    }
}
