// When a free-visit allowance resets, as the booking page reads it.
using System;
using GalroNex.Pantheon.Models.Models.Benefits;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public static class FreeVisitExtensions
    {
        /// <summary>
        /// The time until the allowance resets.
        /// </summary>
        public static TimeSpan RemainingTimeResetsIn(this FreeVisit freeVisit) => TimeSpan.FromMilliseconds(freeVisit.AvailableForMilliseconds);
    }
}
