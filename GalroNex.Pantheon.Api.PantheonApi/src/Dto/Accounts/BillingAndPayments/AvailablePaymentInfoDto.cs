/*
 * Holds the payment options on offer: accepted card types, the payment provider's id and type,
 * whether a billing address or captcha is required, and an authorization price with its currency
 * id.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class AvailablePaymentInfoDto
    {
        public IEnumerable<AvailableCardTypeDto> AvailableCardTypes { get; set; }

        public int? PaymentProviderId { get; set; }

        /// <summary>
        /// Written and read as the enum member name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentProviderTypeDto PaymentProviderType { get; set; }

        public bool IsBillingAddressInfoRequired { get; set; }

        public string AuthorizationCurrencyId { get; set; }

        public BasePriceDto Authorization { get; set; }

        public bool IsCaptchaRequired { get; set; }
    }
}
