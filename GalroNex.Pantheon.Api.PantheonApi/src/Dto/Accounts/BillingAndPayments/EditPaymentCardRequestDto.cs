/*
 * Request to change a stored card, found by CardId: its expiry, holder name, agreement text,
 * primary and company flags and billing address.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class EditPaymentCardRequestDto
    {
        public string CardId { get; set; }

        public DateTime? CardExpiry { get; set; }

        public string CardHolder { get; set; }

        public string AgreementText { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsCompanyCard { get; set; }

        public CardBillingAddressInfoDto CardBillingAddress { get; set; }
    }
}
