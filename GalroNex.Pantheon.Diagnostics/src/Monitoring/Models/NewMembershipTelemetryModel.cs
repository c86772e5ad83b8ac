/*
 * Records a new membership purchase for telemetry. Build fills it from a product plan and the
 * purchase context, and falls back to defaults when the plan, its pricing or the purchase type is
 * missing.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public class NewMembershipTelemetryModel
    {
        public int ProductVariantId { get; set; }

        public int ProductUsageDays { get; set; }

        public AgreementTypeRange AgreementLength { get; set; }

        public string CountryIsoCode { get; set; }

        public MembershipPurchaseType PurchaseType { get; set; }

        public DateTime StartDate { get; set; }

        public string PriceText { get; set; }

        public int CentreNumber { get; set; }

        /// <summary>
        /// PriceText and ProductUsageDays both come from the first pricing entry with IsSelected
        /// set, and the list is searched once for each of them. If no entry is selected, PriceText
        /// is null and ProductUsageDays is 0. A null plan gives ProductVariantId 0 and
        /// AgreementLength AnnualRange, and a null purchaseType becomes NotAvailable.
        /// </summary>
        public static NewMembershipTelemetryModel Build(ProductPlan plan, MembershipPurchaseType? purchaseType,
            int centreNumber,
            string countryIso, DateTime startDate)
        {
            return new NewMembershipTelemetryModel
            {
                AgreementLength = plan?.AgreementType ?? AgreementTypeRange.AnnualRange,
                CentreNumber = centreNumber,
                CountryIsoCode = countryIso,
                PriceText = plan?.Pricing?.FirstOrDefault(b => b.IsSelected)?.PriceText,
                ProductUsageDays = plan?.Pricing?.FirstOrDefault(b => b.IsSelected)?.ProductUsageDays ?? 0,
                ProductVariantId = plan?.ProductVariantId ?? 0,
                PurchaseType = purchaseType ?? MembershipPurchaseType.NotAvailable,
                StartDate = startDate,
            };
        }
    }
}
