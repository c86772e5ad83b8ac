/*
 * Describes a date-range filter: optional bounds for the pickers, selectors that read the current
 * range from a filter state, and a flag for the From picker's starting date.
 */
using System;

namespace GalroNex.Pantheon.Core.Common.Filters.DateRange
{
    public class DateRangeFilterFolder : FilterFolder
    {
        public DateTime? MinimumDate { get; set; }

        public DateTime? MaximumDate { get; set; }

        public Func<FilterState, DateTime?> FromDateSelector { get; set; }

        public Func<FilterState, DateTime?> ToDateSelector { get; set; }

        /// <summary>
        /// When true, the From picker opens at MinimumDate if no From date has been chosen yet.
        /// </summary>
        public bool StartFromMinDate { get; set; }
    }
}
