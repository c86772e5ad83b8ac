/*
 * Describes a named exit fee whose other fields are all nullable and may be absent.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class ExitFeeDto
    {
        public string Name { get; set; } = default!;
        /// <summary>
        /// A double, unlike the decimal Amount in MoneyInfoDto.
        /// </summary>
        public double? Value { get; set; }
        public bool? CustomerCanWaive { get; set; }
        public string? Reference { get; set; }
        public string? CurrencySymbol { get; set; }
        public BasePriceDto? BasePrice { get; set; }
    }
}
