// Date helpers of the booking pickers: rounding a time up to the next step.
using System;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public static class DateExtensions
    {
        /// <summary>
        /// Rounds up to the next multiple of the step, so 10:05 with 30 minutes gives 10:30; a time
        /// already on a step stays as it is.
        /// </summary>
        public static DateTime RoundUp(DateTime dateTime, TimeSpan step)
        {
            var ticks = (dateTime.Ticks + step.Ticks - 1) / step.Ticks * step.Ticks;
            return new DateTime(ticks, dateTime.Kind);
        }
    }
}
