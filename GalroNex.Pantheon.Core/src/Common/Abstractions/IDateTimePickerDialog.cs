/*
 * Native picker dialogs for dates, times, month-year and durations, each needing OK and cancel
 * button texts and most returning a nullable DateTime.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Core.Common.Helpers.Duration;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IDateTimePickerDialog
    {
        Task<DateTime?> PickDate(string okButton, string cancelButton, string title=null, DateTime? currentDate=null, DateTime? minDate=null, DateTime? maxDate=null);
        /// <summary>
        /// Unlike PickDate, this takes no current value, only optional bounds.
        /// </summary>
        Task<DateTime?> PickDateTime(string okButton, string cancelButton, string title=null, DateTime? minDate=null, DateTime? maxDate=null);
        Task<DateTime?> PickDateWithDayName(string okButton, string cancelButton, string title=null, DateTime? currentDate=null, DateTime? minDate=null, DateTime? maxDate=null);
        /// <summary>
        /// Takes parallel sequences of units and integer values plus an optional current value, and
        /// returns a Duration rather than a nullable date.
        /// </summary>
        Task<Duration> PickDuration(IEnumerable<DurationUnit> units, IEnumerable<int> values, int? currentValue, string okButton, string cancelButton, string title=null);
        /// <summary>
        /// Every date argument here is non-nullable and there is no title parameter, so the caller
        /// must always supply the current date and both bounds.
        /// </summary>
        Task<DateTime?> PickMonthYearDate(string okButton, string cancelButton, DateTime currentDate, DateTime minDate, DateTime maxDate);
        /// <summary>
        /// intervalInMinutes is optional; when it is null the step is left to the implementation.
        /// </summary>
        Task<DateTime?> PickTime(string okButton, string cancelButton, string title=null, DateTime? currentTime=null, DateTime? minTime=null, DateTime? maxTime=null, int? intervalInMinutes=null);
    }
}
