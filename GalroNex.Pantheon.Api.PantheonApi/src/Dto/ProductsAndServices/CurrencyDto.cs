/*
 * Describes a currency by id, name and symbol, with a flag for placing the symbol before the
 * amount.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class CurrencyDto
    {
        public string Id { get; set; } = default!;
        public string Name { get; set; } = default!;
        public string Symbol { get; set; } = default!;
        public bool IsCurrencySymbolFirst { get; set; }
    }
}
