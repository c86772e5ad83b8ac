/*
 * Carries a filter key's chosen start and end dates, either of which may be null, to the filter
 * reducer.
 */
using System;

namespace GalroNex.Pantheon.Core.Common.Filters.DateRange
{
    public class DateRangeFilterAction : FilterAction
    {
        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }
    }
}
