/*
 * Wraps a list of products for one account, together with product type, centre details and a
 * retainer flag.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    [Serializable]
    public sealed class ProductResponseDto
    {
        public string AccountId { get; set; }
        public int? ProductTypeId { get; set; }
        public string ProductType { get; set; }
        public CentreDto CenterInfo { get; set; }
        public bool HasRetainer { get; set; }
        public IEnumerable<ProductDto> Products { get; set; }
        /// <summary>
        /// TotalCount is nullable and set apart from Products, so it can be null or differ from the
        /// number of items listed.
        /// </summary>
        public int? TotalCount { get; set; }
    }
}
