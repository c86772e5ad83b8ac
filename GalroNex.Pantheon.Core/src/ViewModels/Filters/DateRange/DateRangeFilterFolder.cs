using System;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.DateRange
{
    /// <summary>
    /// FilterFolder to inject into IFilterService which can be used to show a date filter.
    /// </summary>
    public sealed class DateRangeFilterFolder : FilterFolder
    {
        /// <summary>
        /// Limits handed to the date picker; null leaves that side unbounded.
        /// </summary>
        public DateTime? MinimumDate { get; set; }
        public DateTime? MaximumDate { get; set; }
        /// <summary>
        /// Read the current range from the filter state when the popup opens.
        /// </summary>
        public Func<FilterState, DateTime?> FromDateSelector { get; set; }
        public Func<FilterState, DateTime?> ToDateSelector { get; set; }
        /// <summary>
        /// When set, the from picker opens at MinimumDate while no from date is chosen.
        /// </summary>
        public bool StartFromMinDate { get; set; }
    }
}
