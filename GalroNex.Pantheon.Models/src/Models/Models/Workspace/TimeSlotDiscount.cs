using GalroNex.Pantheon.Models.Models.Enums;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Models.Models.Workspace
{
    #region TIME SLOT DISCOUNT

    public sealed class TimeSlotDiscount
        : BindableObject
    {
        public TimeSpan DiscountAppliedFrom { get; set; }
        /// <summary>
        /// Anchors the time of day on DateTime.MinValue so it can bind to date-based pickers, e.g.
        /// 09:30 becomes 0001-01-01 09:30.
        /// </summary>
        public DateTime DiscountAppliedFromDate => DateTime.MinValue + DiscountAppliedFrom;
        public TimeSpan DiscountAppliedTo { get; set; }
        public DateTime DiscountAppliedToDate => DateTime.MinValue + DiscountAppliedTo;

        /// <summary>
        /// How this number is applied depends on DiscountType.
        /// </summary>
        public double DiscountPercentage { get; set; }
        public PriceModifierType DiscountType { get; set; }

        public bool IsCustomTimeRange { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// Slots start enabled unless set otherwise.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        public string DiscountTypeLabel { get; set; }
        public string DiscountTimeRangeLabel { get; set; }
        public string DiscountDescriptionLabel { get; set; }

        /// <summary>
        /// DiscountTimeRangeLabel under the name the booking page writes it by.
        /// </summary>
        public string DisplayTimeSlot { get => DiscountTimeRangeLabel; set => DiscountTimeRangeLabel = value; }
        /// <summary>
        /// DiscountDescriptionLabel under the name the booking page writes it by.
        /// </summary>
        public string TimeRangeMessage { get => DiscountDescriptionLabel; set => DiscountDescriptionLabel = value; }

        /// <summary>
        /// The discounts nested under this one; null when none.
        /// </summary>
        public TimeSlotDiscount[] NextArrayItems { get; set; }
        public List<TimeSlotPricing> TimeSlotPricing { get; set; } = new List<TimeSlotPricing>();
        public decimal DiscountAmount { get; set; }
        public string Currency { get; set; }
    }

    /// <summary>
    /// The price of a time slot under a discount.
    /// </summary>
    public sealed class TimeSlotPricing
    {
        public decimal Price { get; set; }
    }

    #endregion
}
