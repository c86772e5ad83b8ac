/*
 * Holds a one-off charge's total and unit price, each as an amount with its currency.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class OneOffChargeDto
    {
        /// <summary>
        /// JsonProperty fixes these camelCase names for Newtonsoft serialization.
        /// </summary>
        [JsonProperty("oneOffChargeTotalPrice")]
        public MoneyInfoDto OneOffChargeTotalPrice { get; set; } = default!;

        [JsonProperty("oneOffChargeUnitPrice")]
        public MoneyInfoDto OneOffChargeUnitPrice { get; set; } = default!;
    }
}
