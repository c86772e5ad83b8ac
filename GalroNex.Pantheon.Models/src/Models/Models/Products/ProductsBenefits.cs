/*
 * Benefit comparison data: categories group benefits, and each benefit carries a list of
 * availability flags tied to numeric Ids.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Products
{
    public class FeatureAvailability
    {
        public int Id { get; set; }
        public bool IsAvailable { get; set; }
    }

    public class ProductsBenefits
    {
        public string Title { get; set; }

        public string SubTitle { get; set; }

        /// <summary>
        /// Availability entries; nothing here enforces unique Ids, so one Id can appear more than
        /// once.
        /// </summary>
        public List<FeatureAvailability> Values { get; set; }
    }

    public class ProductsBenefitsCategory
    {
        public string Description { get; set; }

        public IEnumerable<ProductsBenefits> Benefits { get; set; }
    }
}
