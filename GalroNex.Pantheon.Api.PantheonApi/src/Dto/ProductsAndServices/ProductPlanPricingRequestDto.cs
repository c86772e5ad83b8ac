/*
 * Holds the inputs for pricing a product plan: start date, centre, usage days, an agreement type
 * range and an optional business continuity flag.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    [Serializable]
    public sealed class ProductPlanPricingRequestDto
    {
        public DateTime StartDate { get; set; }
        public int CentreNumber { get; set; }
        public int ProductUsageDays { get; set; }
        public AgreementTypeRangeDto AgreementType { get; set; }
        public bool? IsBusinessContinuity { get; set; }
    }
}
