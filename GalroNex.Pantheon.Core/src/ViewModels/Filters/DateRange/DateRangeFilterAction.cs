using System;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.DateRange
{
    /// <summary>
    /// Filter action to filter for a date. 
    /// </summary>
    public sealed class DateRangeFilterAction : FilterAction
    {
        /// <summary>
        /// Either bound may be null; the popup passes its current selection through unchanged,
        /// including nulls.
        /// </summary>
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }
}
