/*
 * A partner offer with its URL, category, offer data and an ordering value.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public sealed class PartnerOfferDto
    {
        public string Url { get; set; }
        
        public BenefitCategoryDto Category { get; set; }

        public PartnerOffersDto Offer { get; set; }
        
        /// <summary>
        /// Unsigned 16-bit, so 0 to 65535.
        /// </summary>
        public ushort Order { get; set; }
    }
}
