/*
 * Request body for opening an Hcc session, carrying the provider, the return, error and expiry
 * URLs, an optional centre, billing details, a single-use flag, Hcc type, amount and captcha
 * token.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class CreateHccSessionRequestDto
    {
        public int PaymentProviderId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentProviderTypeDto PaymentProviderType { get; set; }

        public string ReturnUrl { get; set; }

        public string ErrorUrl { get; set; }

        public string ExpiryUrl { get; set; }

        public int? CentreNumber { get; set; }

        /// <summary>
        /// Sent under the JSON key billingAddressInfo.
        /// </summary>
        [JsonProperty("billingAddressInfo")]
        public CardBillingAddressInfoDto CardBillingAddressInfo { get; set; }

        public bool IsSingleUseCard { get; set; }

        /// <summary>
        /// Nullable, so an unset type stays null, while a set one travels as its enum name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public HccTypeDto? HccType { get; set; }

        public double? Amount { get; set; }

        public string CaptchaToken { get; set; }
    }
}
