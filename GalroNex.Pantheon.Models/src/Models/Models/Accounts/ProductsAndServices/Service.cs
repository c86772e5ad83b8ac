/*
 * Holds one service line on an account: its category, contact, dates and their allowed bounds,
 * quantity, prices, and flags. A few properties are worked out from those fields each time they
 * are read.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class Service : SelectableItem
    {
        public string Id { get; set; }

        /// <summary>
        /// Shown only for a quantity of 1 or more, so 0 or 0.5 hides it.
        /// </summary>
        public bool IsQuantityVisible => Quantity >= 1;

        public DateTime EndDate { get; set; }

        public DateTime StartDate { get; set; }

        public int ServiceCategoryId { get; set; }

        public string ServiceCategoryName { get; set; }

        public int ServiceId { get; set; }

        public string ServiceName { get; set; }

        public string UnitName { get; set; }

        public string ContactId { get; set; }

        public string ContactName { get; set; }

        public double Quantity { get; set; }

        public int Duration { get; set; }

        public bool IsRecurring { get; set; }

        /// <summary>
        /// Prices are kept as strings rather than numbers, so any arithmetic on them needs parsing
        /// first.
        /// </summary>
        public string UnitPriceExTax { get; set; }

        public string TotalPriceExTax { get; set; }

        public string TotalOneOffCharge { get; set; }

        public bool IsDirectSale { get; set; }

        public bool CanDelete { get; set; }

        public string OneOffCharge { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsStarted
        {
            get
            {
                // Compares dates only and reads the clock on each call, so it is true only from
                // the day after StartDate: a service starting today gives false, and one that
                // started yesterday gives true.
                return DateTime.Now.Date > StartDate.Date;
            }
        }

        public int? BookingId { get; set; }

        public DateTime? RenewalStartDate { get; set; }

        public bool CanEdit { get; set; }

        public bool IsMonthToMonthAgreement { get; set; }

        public bool? IsActive { get; set; }

        public bool CanCancel
        {
            get
            {
                // True only when IsActive is set and true and CanDelete is true; a null IsActive
                // counts as false, so IsActive null with CanDelete true still gives false.
                return this.IsActive.HasValue && this.IsActive.Value && this.CanDelete;
            }
        }

        public DateTime MaxEndDate { get; set; }

        public DateTime MaxStartDate { get; set; }

        public DateTime MinEndDate { get; set; }

        public DateTime MinStartDate { get; set; }

        public DateTime DefaultContractEndDate { get; set; }

        public IEnumerable<string> ServiceTerms { get; set; }

        public string EndSaleTypeId { get; set; }
    }
}
