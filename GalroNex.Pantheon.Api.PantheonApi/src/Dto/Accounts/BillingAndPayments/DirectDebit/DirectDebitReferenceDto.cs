/*
 * Links a mandate reference string to a contact id and a centre number.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitReferenceDto
    {

        public string MandateReference { get; set; }

        public string ContactId { get; set; }

        public int CentreNumber { get; set; }

    }
}
