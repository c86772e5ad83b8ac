/*
 * Request body that sets one default payment method for several centres at once.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class SetDefaultCentresPaymentMethodRequestDto
    {
        public IEnumerable<string> CentreNumber { get; set; }

        /// <summary>
        /// The JSON key is "defaultPaymentMethod", without the Dto suffix.
        /// </summary>
        [JsonProperty("defaultPaymentMethod")]
        public PaymentMethodDto DefaultPaymentMethodDto { get; set; }
    }
}
