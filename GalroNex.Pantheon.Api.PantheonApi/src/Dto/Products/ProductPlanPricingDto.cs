/*
 * Holds one price entry: usage days, amount, flags, promo text and an id; only IsCurrentPrice is
 * non-nullable, defaulting false.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductPlanPricingDto
    {
        public int? ProductUsageDays { get; set; }
        public PriceDto? Price { get; set; }
        public bool? IsDisabled { get; set; }

        public string? PromoOffer { get; set; }

        public string? Id { get; set; }

        public bool IsCurrentPrice { get; set; }
    }
}
