/*
 * Returns an account's products of one type as a PagedList, together with the centre information
 * and a retainer flag.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public class ProductDetailsResponseWithPaginationDto
    {
        public string AccountId { get; set; } = default!;
        /// <summary>
        /// Nullable here, although the request's ProductTypeId is a plain int.
        /// </summary>
        public int? ProductTypeId { get; set; }
        public string ProductType { get; set; } = default!;
        public CentreDto CenterInfo { get; set; } = default!;
        public bool HasRetainer { get; set; }
        public PagedList<ProductDto> Products { get; set; } = default!;
    }
}
