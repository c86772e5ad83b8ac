/*
 * Identifies a payment method by type and id; unlike the sealed DTOs beside it, this class can be
 * derived from.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public class PaymentMethodDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentMethodTypeDto PaymentMethodType { get; set; }

        public string PaymentMethodId { get; set; }
    }
}
