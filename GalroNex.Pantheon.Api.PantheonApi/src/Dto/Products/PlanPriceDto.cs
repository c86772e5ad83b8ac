/*
 * Price breakdown for one product variant at a centre. It holds separate PriceDto values for the
 * price and for the initial total, each in a plain and a Local form, plus line items and an
 * optional renew date.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class PlanPriceDto
    {
        public int CentreNumber { get; set; }

        /// <summary>
        /// Sent as the enum member name through StringEnumConverter.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ProductTypeDto ProductType { get; set; }
        public int ProductVariantId { get; set; }

        public PriceDto InitialTotalLocalPrice { get; set; }

        public PriceDto Price { get; set; }

        public PriceDto InitialTotalPrice { get; set; }
        public IEnumerable<ProductPriceLineItemDto> LineItems { get; set; }

        public PriceDto LocalPrice { get; set; }
        /// <summary>
        /// Nullable, so a price can carry no renew date.
        /// </summary>
        public DateTime? RenewDate { get; set; }
    }
}
