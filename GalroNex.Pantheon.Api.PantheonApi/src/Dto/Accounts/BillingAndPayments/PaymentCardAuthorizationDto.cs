/*
 * Extends the shared price DTO with a country ISO code for a card payment authorization.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public class PaymentCardAuthorizationDto : BasePriceDto
    {
        public string CountryIsoCode { get; set; }
    }
}
