/*
 * Carries one plan feature's description, icon code and name, and an optional explanation flag.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductPlanFeatureDto
    {
        public string? Description { get; set; }
        public string? IconCode { get; set; }
        public string? IconName { get; set; }
        public bool? ExplanationRequired { get; set; }
    }
}
