/*
 * Request criteria for plan pricing: start date, centre number, usage days, agreement range and an
 * optional continuity flag.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Products
{
    public sealed class ProductPlanPricingRequest
    {
        public DateTime StartDate { get; set; }

        public int CentreNumber { get; set; }

        public int ProductUsageDays { get; set; }

        public AgreementTypeRange AgreementType { get; set; }

        public bool? IsBusinessContinuity { get; set; }
    }
}
