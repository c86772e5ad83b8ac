// Part of the host stand-in for the phone/Android head: the native date, time and duration pickers, answered by the host or a test.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers.Duration;

namespace Host
{
    /// <summary>
    /// Each picker takes the next answer a host or test queued (made from the proposed value; null: the user cancels), else the
    /// one the dialog proposes; answers are kept within the dialog's limits, as its wheels are.
    /// </summary>
    public sealed class DateTimePickerDialog : IDateTimePickerDialog
    {
        public static ConcurrentQueue<Func<DateTime, DateTime?>> Answers { get; } = new ConcurrentQueue<Func<DateTime, DateTime?>>();

        /// <summary>The user's answer to the next picker: "2026-12-21 14:00", a date alone or a time alone (the rest as proposed).</summary>
        public static void Queue(string typed)
        {
            DateTime? date = null;
            TimeSpan? time = null;
            foreach (var part in typed.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                if (DateTime.TryParseExact(part, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day)) date = day;
                else time = TimeSpan.ParseExact(part, @"h\:mm", CultureInfo.InvariantCulture);
            if (date == null && time == null) throw new FormatException("answer takes a date (yyyy-MM-dd) and/or a time (HH:mm)");
            Answers.Enqueue(proposed => (date ?? proposed.Date) + (time ?? proposed.TimeOfDay));
        }

        public static ConcurrentQueue<Duration> DurationAnswers { get; } = new ConcurrentQueue<Duration>();

        /// <summary>Every picker shown, as "kind: title".</summary>
        public static List<string> Shown { get; } = new List<string>();

        public Task<DateTime?> PickDate(string okButton, string cancelButton, string title = null, DateTime? currentDate = null, DateTime? minDate = null, DateTime? maxDate = null) =>
            Task.FromResult(Answer("date", title, currentDate ?? minDate ?? DateTime.Now, minDate?.Date, maxDate)?.Date);

        public Task<DateTime?> PickDateWithDayName(string okButton, string cancelButton, string title = null, DateTime? currentDate = null, DateTime? minDate = null, DateTime? maxDate = null)
        {
            var proposed = currentDate ?? (minDate > DateTime.Now.Date ? minDate.Value : DateTime.Now.Date);
            return Task.FromResult(Answer("date with day name", title, proposed, minDate?.Date, maxDate)?.Date);
        }

        public Task<DateTime?> PickDateTime(string okButton, string cancelButton, string title = null, DateTime? minDate = null, DateTime? maxDate = null) =>
            Task.FromResult(Answer("date and time", title, (minDate ?? DateTime.Now).Date + DateTime.Now.TimeOfDay, minDate, maxDate));

        public Task<DateTime?> PickMonthYearDate(string okButton, string cancelButton, DateTime currentDate, DateTime minDate, DateTime maxDate)
        {
            var picked = Answer("month and year", null, currentDate, minDate, maxDate);
            return Task.FromResult<DateTime?>(picked == null ? null : new DateTime(picked.Value.Year, picked.Value.Month, 1));
        }

        public Task<DateTime?> PickTime(string okButton, string cancelButton, string title = null, DateTime? currentTime = null, DateTime? minTime = null, DateTime? maxTime = null, int? intervalInMinutes = null)
        {
            var picked = Answer("time", title, currentTime ?? minTime ?? DateTime.Now, minTime, maxTime);
            if (picked == null) return Task.FromResult<DateTime?>(null);
            var time = DateTime.Today + new TimeSpan(picked.Value.Hour, picked.Value.Minute, 0); // as the head's time-set listener: today at the picked time
            if (intervalInMinutes > 0) time = time.AddMinutes(-(time.Minute % intervalInMinutes.Value));
            return Task.FromResult<DateTime?>(time);
        }

        public Task<Duration> PickDuration(IEnumerable<DurationUnit> units, IEnumerable<int> values, int? currentValue, string okButton, string cancelButton, string title = null)
        {
            Record("duration", title);
            if (DurationAnswers.TryDequeue(out var answer)) return Task.FromResult(answer);
            var offered = values.ToList();
            return Task.FromResult(new Duration
            {
                Unit = units.First(),
                Value = currentValue.HasValue && offered.Contains(currentValue.Value) ? currentValue.Value : offered.First(),
            });
        }

        static DateTime? Answer(string kind, string title, DateTime proposed, DateTime? min, DateTime? max)
        {
            Record(kind, title);
            var picked = Answers.TryDequeue(out var answer) ? answer(proposed) : proposed;
            if (picked < min) picked = min;
            if (picked > max) picked = max;
            return picked;
        }

        static void Record(string kind, string title)
        {
            lock (Shown)
                Shown.Add(kind + ": " + title);
        }
    }
}
