/*
 * Request to set up one mandate for the single centre given by CentreNumber.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitMandateRequestDto
    {

        public int CentreNumber { get; set; }

        public string CountryIsoCode { get; set; }

        public DirectDebitMandateDto DirectDebit { get; set; }

    }
}
