/*
 * Identifies a centre by number and country code; an unset CentreNumber reads as 0.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class OutstandingInvoiceDto
    {
        public int CentreNumber { get; set; }
        public string CountryIsoCode { get; set; }
    }
}
