/*
 * Request body for adding a payment card, serialized with Newtonsoft.Json; two members carry
 * explicit JSON names, while the rest take their names from serializer settings.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class AddPaymentCardRequestDto
    {
        public string PaymentProviderReference { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsCompanyCard { get; set; }

        public string AgreementText { get; set; }

        /// <summary>
        /// When CentreNumber is null the key is left out of the JSON entirely instead of being
        /// written as null.
        /// </summary>
        [JsonProperty("centreNumber", NullValueHandling = NullValueHandling.Ignore)]
        public int? CentreNumber { get; set; }

        [JsonProperty("threeDSStatusNotificationUrl")]
        public string ThreeDsStatusNotificationUrl { get; set; }

        public string ContactId { get; set; }

        public bool IsSingleUseCard { get; set; }

        public int TransactionId { get; set; }
    }
}
