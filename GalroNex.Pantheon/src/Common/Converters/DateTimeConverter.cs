using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Formats a DateTime: its date (short, long without day name, or month and year), the day name,
    /// the time, or the time range up to EndDate. Usable as a resource or as a markup extension.
    /// </summary>
    public class DateTimeConverter : BindableObject, IValueConverter, IMarkupExtension<DateTimeConverter>
    {
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(bool), typeof(DateTimeConverter), true);

        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(nameof(Time), typeof(bool), typeof(DateTimeConverter), false);

        public static readonly BindableProperty TimeRangeProperty =
            BindableProperty.Create(nameof(TimeRange), typeof(bool), typeof(DateTimeConverter), false);

        public static readonly BindableProperty EndDateProperty =
            BindableProperty.Create(nameof(EndDate), typeof(DateTime?), typeof(DateTimeConverter));

        public bool Date
        {
            get => (bool)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public bool Time
        {
            get => (bool)GetValue(TimeProperty);
            set => SetValue(TimeProperty, value);
        }

        public bool TimeRange
        {
            get => (bool)GetValue(TimeRangeProperty);
            set => SetValue(TimeRangeProperty, value);
        }

        public DateTime? EndDate
        {
            get => (DateTime?)GetValue(EndDateProperty);
            set => SetValue(EndDateProperty, value);
        }

        public bool Day { get; set; }

        public bool IsShortFormat { get; set; }

        public bool IsLongNoDayFormat { get; set; }

        public bool IsMonthYearFormat { get; set; }

        public bool ShowTodayTomorrowString { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime date;
            switch (value)
            {
                case DateTime dateTime:
                    date = dateTime;
                    break;
                case DateTimeOffset dateTimeOffset:
                    date = dateTimeOffset.DateTime;
                    break;
                default:
                    return value;
            }

            if (IsMonthYearFormat)
            {
                return date.ToString("MMMM yyyy", culture);
            }

            var parts = new System.Collections.Generic.List<string>();

            if (Date)
            {
                if (ShowTodayTomorrowString && date.Date == DateTime.Today)
                {
                    parts.Add("Today");
                }
                else if (ShowTodayTomorrowString && date.Date == DateTime.Today.AddDays(1))
                {
                    parts.Add("Tomorrow");
                }
                else
                {
                    var format = IsShortFormat ? "dd/MM/yyyy" : IsLongNoDayFormat ? "d MMMM yyyy" : "d MMM yyyy";
                    parts.Add(date.ToString(Day ? "ddd, " + format : format, culture));
                }
            }

            if (TimeRange)
            {
                parts.Add(EndDate.HasValue ? $"{date:HH:mm} - {EndDate.Value:HH:mm}" : date.ToString("HH:mm", culture));
            }
            else if (Time)
            {
                parts.Add(date.ToString("HH:mm", culture));
            }

            return string.Join(", ", parts);
        }

        /// <summary>
        /// The formatted text is not read back: a two-way target (TextView.Text) leaves its source as it is.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        public DateTimeConverter ProvideValue(IServiceProvider serviceProvider) => this;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
