/*
 * Request body for confirming an amendment, naming the product variant, agreement type, usage days
 * and centre.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public sealed class ConfirmAmendRequestDto
    {
        public int ProductVariantId { get; set; }

        /// <summary>
        /// Serialised as the enum member name rather than its number, through Newtonsoft's
        /// StringEnumConverter.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AgreementTypeRangeDto AgreementType { get; set; }
        public int ProductUsageDays { get; set; }
        public int CentreNumber { get; set; }
    }
}
