/*
 * Data shapes for product plans: agreement terms and start-date windows per centre and variant,
 * price breakdowns, availability, display items and the plan catalogue with its content, pricing
 * and options. Only ProductDetailsItem derives from the toolkit's ObservableObject, and its
 * properties are auto-properties, so setting them does not itself raise PropertyChanged.
 * ProductPlan derives two read-only display values from its Content.
 */
using System;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Products
{
    #region Plan

    /// <summary>
    /// Terms and agreement type are nullable here, unlike on ProductPlan, so a missing bound stays
    /// distinct from zero; IsEnabled starts true unless a caller or deserializer sets it.
    /// </summary>
    public class PlanAgreement
    {
        public int? MinimumTerm { get; set; }

        public int? MaximumTerm { get; set; }

        public AgreementTypeRange? AgreementType { get; set; }

        public bool IsEnabled { get; set; } = true;
    }

    public class PlanAgreements
    {
        public int CentreNumber { get; set; }

        public GalroNex.Pantheon.Models.Models.Common.ProductType ProductType { get; set; }

        public int ProductVariantId { get; set; }

        public int ProductUsageDays { get; set; }

        public DateTime DefaultStartDate { get; set; }

        /// <summary>
        /// Together with MaximumStartDate this bounds a window, but these types only hold the dates
        /// and check no ordering between them or CustomStartDate.
        /// </summary>
        public DateTime MinimumStartDate { get; set; }

        public DateTime MaximumStartDate { get; set; }

        public IEnumerable<PlanAgreement> Agreements { get; set; }

        public DateTime? CustomStartDate { get; set; }
    }

    /// <summary>
    /// Each price comes in a pair with a Local counterpart, for both the initial total and the
    /// ongoing price; RenewDate is nullable, so a price can have no renewal date.
    /// </summary>
    public class PlanPrice
    {
        public int CentreNumber { get; set; }

        public GalroNex.Pantheon.Models.Models.Common.ProductType ProductType { get; set; }

        public int ProductVariantId { get; set; }

        public IEnumerable<ProductPriceLineItem> LineItems { get; set; }

        public GalroNex.Pantheon.Models.Models.Booking.Price InitialTotalPrice { get; set; }

        public GalroNex.Pantheon.Models.Models.Booking.Price InitialTotalLocalPrice { get; set; }

        public GalroNex.Pantheon.Models.Models.Booking.Price Price { get; set; }

        public GalroNex.Pantheon.Models.Models.Booking.Price LocalPrice { get; set; }

        public DateTime? RenewDate { get; set; }
    }

    #endregion

    public class ProductAvailability
    {
        /// <summary>
        /// Null keeps "no centre" apart from centre number zero.
        /// </summary>
        public int? CentreNumber { get; set; }

        public bool IsProvisional { get; set; }
    }

    public class ProductDetailsItem : ObservableObject
    {
        public string AutomationId { get; set; }

        public string IconCode { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string SubDescription { get; set; }
    }

    public class ProductHeader
    {
        public string Title { get; set; }

        public string Icon { get; set; }
    }

    public class ProductPlan
    {
        public int ProductVariantId { get; set; }

        public GalroNex.Pantheon.Models.Models.Enums.ProductVariantType ProductVariantType { get; set; }

        public int MinimumTerm { get; set; }

        public int MaximumTerm { get; set; }

        public string ImageUrl { get; set; }

        public AgreementTypeRange AgreementType { get; set; }

        public ProductPlanContent Content { get; set; }

        public IList<ProductPlanPricing> Pricing { get; set; }

        public IList<ProductPlanOption> Options { get; set; }

        /// <summary>The plan's row on the plan page: its name.</summary>
        public string DisplayString => Content?.Name;

        /// <summary>
        /// With Content or its Name null, interpolation gives just "MembershipPlanButton_", so such
        /// plans share that id; with Name "Gold" it gives "MembershipPlanButton_Gold".
        /// </summary>
        public string ButtonAutomationId => $"MembershipPlanButton_{Content?.Name}";
    }

    public class ProductPlanOption
    {
        public int ProductVariantId { get; set; }

        public AgreementTypeRange AgreementType { get; set; }

        /// <summary>
        /// Each option has its own price list, held apart from the plan-level Pricing.
        /// </summary>
        public IList<ProductPlanPricing> Prices { get; set; }
    }

    public class ProductPlanContent
    {
        public int ProductVariantId { get; set; }

        public string Name { get; set; }

        public string Subtitle { get; set; }

        public string Description { get; set; }

        public string IconCode { get; set; }

        public string IconName { get; set; }

        public string PromoText { get; set; }

        public IList<ProductPlanFeature> Features { get; set; }
    }
}
