/*
 * Describes one dated price line of a given type, holding Price and LocalPrice as separate amounts
 * from StartDate to EndDate.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductPriceLineItemDto
    {
        public PriceDto Price { get; set; }

        /// <summary>
        /// Serialized by enum member name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public LineItemPriceTypeDto Type { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public PriceDto LocalPrice { get; set; }
    }
}
