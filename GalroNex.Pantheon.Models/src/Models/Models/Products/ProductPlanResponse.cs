/*
 * Pricing response for a centre and product: the plan list, start date bounds, country, amend id,
 * any remaining contract and which agreement lengths are offered.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Products
{
    public class ProductPlanResponse
    {
        public int? CentreNumber { get; set; }

        public ProductType? ProductType { get; set; }

        public List<ProductPlan> Plans { get; set; }

        public DateTime? DefaultStartDate { get; set; }

        public string CountryIsoCode { get; set; }

        public string AmendId { get; set; }

        public DateTime? MaximumStartDate { get; set; }

        public RemainingContractResponse RemainingContract { get; set; }

        /// <summary>
        /// Maps each agreement range to its availability; reading a range missing from the map
        /// through the indexer throws KeyNotFoundException, so unlisted ranges need TryGetValue.
        /// </summary>
        public Dictionary<AgreementTypeRange, bool> AgreementLengthsAvailability { get; set; }
    }

    public class RemainingContractResponse
    {
        public int? ProductVariantId { get; set; }

        public ProductPlanPricing Price { get; set; }

        public AgreementTypeRange AgreementType { get; set; }
    }
}
