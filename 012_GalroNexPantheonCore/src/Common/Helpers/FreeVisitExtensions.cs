// What the booking page reads of a free-visit allowance that the model holds only as counts.
using System;
using GalroNex.Pantheon.Models.Models.Benefits;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public static class FreeVisitExtensions
    {
        /// <summary>
        /// A limited allowance with one visit left.
        /// </summary>
        public static bool IsLastVisit(this FreeVisit freeVisit) => !freeVisit.Unlimited && freeVisit.RemainingAmount == 1;

        /// <summary>
        /// Allowances are counted per month (as FreeVisitsPerMonth of a virtual office), so they
        /// reset at the start of the next month.
        /// </summary>
        public static TimeSpan RemainingTimeResetsIn(this FreeVisit freeVisit)
        {
            var now = DateTime.Now;
            return new DateTime(now.Year, now.Month, 1).AddMonths(1) - now;
        }
    }
}
