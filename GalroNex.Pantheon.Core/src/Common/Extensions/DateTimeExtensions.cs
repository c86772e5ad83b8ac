using System;
using System.Globalization;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    /// <summary>
    /// Provides extension methods for <see cref="DateTime"/> class by overriding currently used formats.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Converts DateTime to a unix timespan.
        /// </summary>
        public static long ToUnixTime(this DateTime dateTime)
        {
            // A local-kind input is converted to UTC first; other kinds are taken as UTC.
            var epochDateTime = new DateTime(1970, 1, 1);
            var utcDateTime = dateTime.Kind == DateTimeKind.Local ? dateTime.ToUniversalTime() : dateTime;
            // Milliseconds, not seconds: 1970-01-01 00:00:01 gives 1000. The cast to long
            // truncates any fractional part.
            var unixTimeStamp = (utcDateTime - epochDateTime).TotalMilliseconds;
            return (long)unixTimeStamp;
        }

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "dddd dd + ordSufix + MMM"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. Monday 19th Feb</returns>
        public static string ToShortDayAndDateFormat(this DateTime dateTime, CultureInfo cultureInfo)
        {
            string day = dateTime.ToString("dddd", cultureInfo);
            string date = ToShortDateFormat(dateTime, cultureInfo);

            return string.Format(cultureInfo, "{0} {1}", day, date);
        }

        /// <summary>
        /// Parses the input <see cref="DateTime"/> into 2 dates and converts them to <see cref="string"/> in format:
        /// "dddd dd + ordSufix + MMM | HH:mm - HH:mm"
        /// </summary>
        /// <param name="startDate">First <see cref="DateTime"/></param>
        /// <param name="endDate">Second <see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. Monday 19th Feb</returns>
        public static string ToShortDayAndDateWithTimeRangeFormat(this DateTime startDate, DateTime endDate, CultureInfo cultureInfo)
        {
            // Same day-and-date prefix as ToShortDayAndDateFormat, followed by a comma and the
            // time range with no space after the comma.
            string day = startDate.ToString("dddd", cultureInfo);
            string date = ToShortDateFormat(startDate, cultureInfo);
            string dateString = string.Format(cultureInfo, "{0} {1}", day, date);

            return dateString + "," + ToTimeRangeFormat(startDate, endDate, cultureInfo);
        }

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "dddd, dd + ordSufix + MMMM"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. Monday, 19th February</returns>
        public static string ToLongDayAndDateFormat(this DateTime dateTime, CultureInfo cultureInfo) =>
            dateTime.ToString("dddd, dd MMMM", cultureInfo);

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "yyyy + MMMM"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. 19th February</returns>
        public static string ToLongDateFormat(this DateTime dateTime, CultureInfo cultureInfo, bool shortMonth = false)
        {
            return shortMonth ? dateTime.ToString("dd MMM", cultureInfo) : dateTime.ToString("dd MMMM", cultureInfo);
        }

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "dddd, dd MMMM | HH:mm"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. Monday, 19th February | 15:28</returns>
        public static string ToLongDayDateAndTimeFormat(this DateTime dateTime, CultureInfo cultureInfo) =>
            dateTime.ToString("dddd, dd MMMM", cultureInfo) + "," + ToShortTimeFormat(dateTime, cultureInfo);

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "HH:mm"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/> e.g. 15:30</returns>
        public static string ToShortTimeFormat(this DateTime dateTime, CultureInfo cultureInfo) =>
            dateTime.ToString("t", cultureInfo).ToLower(cultureInfo);

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "dd + ordSufix + MMM | HH:mm"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/> e.g. 19th Feb | 15:28</returns>
        public static string ToShortDateAndTimeFormat(this DateTime dateTime, CultureInfo cultureInfo)
        {
            string date = ToShortDateFormat(dateTime, cultureInfo);
            string time = ToShortTimeFormat(dateTime, cultureInfo);

            return string.Format(cultureInfo, "{0} | {1}", date, time);
        }

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format:
        /// "MMMM + yyyy" (long)
        /// "MM + yyyy" (short)
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="isShortFormat">True to use short format otherwise false</param>
        /// <param name="cultureInfo"><see cref="CultureInfo"/>></param>
        /// <returns><see cref="string"/>Month + Year</returns>
        public static string ToPaymentCardTimeFormat(this DateTime dateTime, bool isShortFormat, CultureInfo cultureInfo)
        {
            return isShortFormat ? dateTime.ToString("MM/yyyy", cultureInfo) : dateTime.ToString("MMMM yyyy", cultureInfo);
        }

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "dd + MMMM yyyy h:mm tt" ex: 27 November 2020 6:42 PM
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. 27 November 2020 6:42 PM</returns>
        public static string ToLongDateAndTimeFormat(this DateTime dateTime, CultureInfo cultureInfo) =>
            dateTime.ToString("dd MMMM yyyy h:mm tt", cultureInfo);

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "ddd, dd MMM yyyy"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. Fri, 20 May 2022</returns>
        public static string ToShortDateFormat(this DateTime dateTime, CultureInfo cultureInfo)
        {
            // Arabic cultures get a shorter format string taken from the resources.
            return dateTime.ToString(cultureInfo.IsArabic() ? PantheonResources.DateTimeShortDateFormatShort : PantheonResources.DateTimeShortDateFormat, cultureInfo);
        }

        /// <summary>
        /// Parses the input <see cref="DateTime"/> and converts it to <see cref="string"/> in format: "MMM yyyy"
        /// </summary>
        /// <param name="dateTime"><see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. Feb 2020</returns>
        public static string ToLongMonthYearFormat(this DateTime dateTime, CultureInfo cultureInfo) =>
            dateTime.ToString("MMM yyyy", cultureInfo);

        /// <summary>
        /// Parses the input <see cref="DateTime"/> into 2 dates and converts it to <see cref="string"/> in format: "HH:mm + tt"
        /// e.g. 03:45 - 02:45 pm
        /// </summary>
        /// <param name="startTime">First <see cref="DateTime"/></param>
        /// <param name="dateTime">Second <see cref="DateTime"/></param>
        /// <param name="cultureInfo"><see cref="CultureInfo" /> used to parse input</param>
        /// <returns><see cref="string"/>e.g. 03:45 - 02:45 pm</returns>
        public static string ToTimeRangeFormat(this DateTime startTime, DateTime dateTime, CultureInfo cultureInfo)
        {
            // A null culture falls back to the current UI culture; the other formatters here use
            // the culture as passed.
            cultureInfo = cultureInfo ?? CultureInfo.CurrentUICulture;

            // This is computed before the 12/24 hour check, though only the 12 hour branch reads
            // it.
            bool isTheSameMeridiem = startTime.HasEqualMeridiem(dateTime, cultureInfo);

            // A capital H in the short time pattern marks a 24 hour culture, so both ends are
            // shown as HH:mm with no designator.
            if (cultureInfo.DateTimeFormat.ShortTimePattern.Contains("H"))     // 24 Hour based format
            {
                return string.Format(cultureInfo, "{0} - {1}", startTime.ToString("HH:mm", cultureInfo), dateTime.ToString("HH:mm", cultureInfo));
            }
            else                                                               // 12 Hour based format
            {
                // If both ends share AM or PM, the lower-case designator is shown once after the
                // end time, e.g. "03:45 - 04:45pm"; otherwise each end carries its own, e.g.
                // "11:00am - 01:00pm".
                return isTheSameMeridiem
                    ? string.Format(cultureInfo, "{0} - {1}", startTime.ToString("hh:mm", cultureInfo), dateTime.ToString("hh:mm", cultureInfo) + dateTime.ToString("tt", cultureInfo).ToLower(cultureInfo))
                    : string.Format(cultureInfo, "{0} - {1}", startTime.ToString("hh:mm", cultureInfo) + startTime.ToString("tt", cultureInfo).ToLower(cultureInfo), dateTime.ToString("hh:mm", cultureInfo) + dateTime.ToString("tt", cultureInfo).ToLower(cultureInfo));
            }
        }

        /// <summary>
        /// A short date or a long day-and-date, then a comma and the time range.
        /// </summary>
        public static string ToDateWithTimeRangeFormat(this DateTime startDate, DateTime endDate, bool isShortFormat, CultureInfo cultureInfo)
        {
            var dateString = isShortFormat ? startDate.ToShortDateFormat(cultureInfo) : startDate.ToLongDayAndDateFormat(cultureInfo);
            return dateString + "," + startDate.ToTimeRangeFormat(endDate, cultureInfo);
        }

        public static DateTime ToUnspecifiedDatetimeKind(this DateTime dateTime)
        {
            return DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Compares the "tt" text under the given culture, so cultures with an empty designator
        /// always count as equal.
        /// </summary>
        private static bool HasEqualMeridiem(this DateTime first, DateTime second, CultureInfo cultureInfo)
        {
            var firstMeridiem = first.ToString("tt", cultureInfo);
            var secondMeridiem = second.ToString("tt", cultureInfo);
            return string.Equals(firstMeridiem, secondMeridiem);
        }

        public static bool IsValid(this DateTime? dateTime)
        {
            // Null and DateTime.MinValue (the default) both count as invalid.
            return dateTime.HasValue && dateTime.Value != default(DateTime);
        }

        /// <summary>
        /// Seconds and milliseconds are dropped. Minutes 0 to 29 are rounded down to :00 (10:20
        /// gives 10:00); minutes 30 to 59 become the next full hour, because the -1 hour in the
        /// subtracted span adds an hour (10:40 gives 11:00).
        /// </summary>
        public static DateTime RoundToHalfHour(this DateTime time)
        {
            var roundToNextFullHour = time.Minute - 30 >= 0;
            return time.Subtract(new TimeSpan(0, roundToNextFullHour ? -1 : 0, roundToNextFullHour ? time.Minute : time.Minute - 30, time.Second, time.Millisecond));
        }

        /// <summary>
        /// Always moves forward to a whole hour at least one hour ahead: 10:00 gives 11:00, and
        /// 10:15 adds 105 minutes to give 12:00. Seconds are kept.
        /// </summary>
        public static DateTime AdvanceToNextFullHour(this DateTime time)
        {
            var diff = (time.Minute > 0 ? 120 : 60) - time.Minute;
            return time.AddMinutes(diff);
        }

        public static DateTime TrimSeconds(this DateTime dt)
        {
            // The Kind is reset to Unspecified and sub-minute ticks are lost.
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0);
        }
        
        /// <summary>
        /// Defines if the year and the month are equal.
        /// </summary>
        /// <param name="owner">The owner of method (own date).</param>
        /// <param name="other">The other date.</param>
        /// <returns>True -  if the month and the year are equal, False -  if the month or year not equal.</returns>
        public static bool MonthYearEquals(this DateTime owner, DateTime other)
        {
            return owner.Year.Equals(other.Year) && owner.Month.Equals(other.Month);
        }
        
        /// <summary>
        /// Sets the time without changing the date (Y/M/D)
        /// </summary>
        /// <param name="dateTime">DateTime extension.</param>
        /// <param name="time">The time.</param>
        /// <returns>Modified dateTime</returns>
        public static DateTime WithTime(this DateTime dateTime, DateTime time)
        {
            // The date's Kind and its milliseconds are dropped; only the hour, minute and second
            // of time are used.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, time.Hour, time.Minute, time.Second);
        }
        
        /// <summary>
        /// Sets the time without changing the date (Y/M/D)
        /// </summary>
        /// <param name="dateTime">DateTime extension.</param>
        /// <param name="time">The time.</param>
        /// <returns>Modified dateTime</returns>
        public static DateTime WithTime(this DateTime dateTime, TimeSpan time)
        {
            // The TimeSpan components are used, so its Days part is ignored: 1.02:30 gives 02:30.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, time.Hours, time.Minutes, time.Seconds);
        }

        public static string ToArabicNumerals(this string input, CultureInfo cultureInfo)
        {
            if (!cultureInfo.IsArabic())
            {
                return input;
            }
            
            // Each ASCII digit is swapped for its Arabic-Indic counterpart, e.g. "12:05" becomes
            // "١٢:٠٥"; all other characters are left as they are.
            return input.Replace('0', '٠').Replace('1', '١').Replace('2', '٢')
                .Replace('3', '٣').Replace('4', '٤').Replace('5', '٥')
                .Replace('6', '٦').Replace('7', '٧').Replace('8', '٨')
                .Replace('9', '٩');
        }
        
        public static bool IsWorkingDay(this DateTime date)
        {
            // Only Saturday and Sunday count as non-working days; holidays are not considered.
            return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }
    }
}
