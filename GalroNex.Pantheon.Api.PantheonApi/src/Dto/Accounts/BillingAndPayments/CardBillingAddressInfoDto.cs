/*
 * Pairs a billing address with a phone number; the card session request, card edit request and
 * card DTOs here all reuse it as their billing details.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class CardBillingAddressInfoDto
    {
        public AddressDto BillingAddress { get; set; }

        public PhoneNumberDto PhoneNumber { get; set; }
    }
}
