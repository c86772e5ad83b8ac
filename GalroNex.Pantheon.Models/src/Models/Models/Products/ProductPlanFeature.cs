/*
 * Describes one plan feature: its text, icon code and name, and a three-state explanation flag.
 */
namespace GalroNex.Pantheon.Models.Models.Products
{
    public class ProductPlanFeature
    {
        public string Description { get; set; }

        public string IconCode { get; set; }

        public string IconName { get; set; }

        public bool? ExplanationRequired { get; set; }
    }
}
