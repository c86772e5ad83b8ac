/*
 * Shows native Android pickers for a date, a time, a date then a time, a month and year, a
 * duration, and a date whose day wheel shows weekday names. Each single-dialog method builds its
 * dialog inside DeviceExtensions.InvokeOnMainThreadAndForget and returns a TaskCompletionSource
 * task that yields the choice, or null on cancel or dismissal. The month-year and day-name dialogs
 * keep their NumberPicker wheels and date bounds in instance fields, chained through ValueChanged
 * handlers: a year change narrows the month range, and a month change recomputes the day range.
 * The static Init must be called with a context before any method is used.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers.Duration;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Droid.Components;
using GalroNex.Pantheon.Droid.Components.PickerDelegates;
using GalroNex.Pantheon.Droid.Utils;
using Java.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TimePickerDialog = Android.App.TimePickerDialog;

namespace GalroNex.Pantheon.Droid.Services
{
    public class DateTimePickerDialog : IDateTimePickerDialog
    {
        /// <summary>
        /// Day value used when the day wheel is temporarily widened to its full 1..31 range in
        /// MonthPickerOnValueChanged.
        /// </summary>
        private const int DefaultDay = 1;
        private const int MinNumberOfMonths = 1;
        private const int MaxNumberOfMonths = 12;

        private const int PickerDialogTheme = 16973940;
        private const int AlertDialogTheme = 16973934;

        /// <summary>
        /// Shared by every instance; each Pick method inflates views and builds dialogs from it, so
        /// it must be set by Init first.
        /// </summary>
        private static Context _context;

        private readonly ITranslator _translator;
        private readonly ITelemetryService _telemetryService;

        /// <summary>
        /// Weekday abbreviations indexed by DayOfWeek (Sunday is 0), set by PickDateWithDayName and
        /// read by GetDayNames.
        /// </summary>
        private string[] _weekDaysSource;
        /// <summary>
        /// These wheels and bounds are overwritten by each month-year or day-name call and read by
        /// the ValueChanged handlers, so two such dialogs open at once would share them.
        /// </summary>
        private NumberPicker _dayPicker;
        private NumberPicker _monthPicker;
        private NumberPicker _yearPicker;

        private DateTime? _minDate;
        private DateTime? _maxDate;

        public DateTimePickerDialog(ITranslator translator, ITelemetryService telemetryService)
        {
            _translator = translator;
            _telemetryService = telemetryService;
        }

        public static void Init(Context context)
        {
            _context = context;
        }

        public Task<DateTime?> PickDate(string okButton, string cancelButton, string title = null, DateTime? currentDate = null, DateTime? minDate = null, DateTime? maxDate = null)
        {
            // Callbacks use TrySetResult, so only the first outcome counts; for example, a cancel
            // event raised after a button press is ignored.
            var tcs = new TaskCompletionSource<DateTime?>();
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                SetLocale();

                // Using device settings if none date is selectable
                var date = DateTime.Now;
                // Priority for the initial date is currentDate, then minDate, then the device's
                // current date and time.
                if (currentDate.HasValue)
                {
                    date = currentDate.Value;
                }
                else if (minDate.HasValue)
                {
                    date = minDate.Value;
                }

                // Android's DatePickerDialog takes a zero-based month, hence Month - 1 (March,
                // month 3, is passed as 2).
                var dialog = new DatePickerDialog(_context, PickerDialogTheme, null, date.Year, date.Month - 1, date.Day);

                dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);

                dialog.SetButton(okButton, (_, __) =>
                {
                    tcs.TrySetResult(dialog.DatePicker.DateTime);
                });

                dialog.SetButton2(cancelButton, (_, __) =>
                {
                    tcs.TrySetResult(null);
                });

                dialog.CancelEvent += (sender, args) =>
                {
                    tcs.TrySetResult(null);
                };

                // Only set the title if one was specified, as this is usually not the desired behaviour
                if (!string.IsNullOrEmpty(title))
                {
                    var titleView = GetDialogTitleTextView(title);
                    if (titleView != null)
                    {
                        dialog.SetCustomTitle(titleView);
                    }
                    else
                    {
                        dialog.SetTitle(title);
                    }
                }

                if (minDate.HasValue)
                {
                    // The minimum is truncated to midnight before conversion, so the whole first
                    // allowed day is selectable.
                    dialog.DatePicker.MinDate = minDate.Value.Date.ToUniversalTime().ToUnixTime();
                }

                if (maxDate.HasValue)
                {
                    dialog.DatePicker.MaxDate = maxDate.Value.ToUnixTime();
                }

                dialog.Show();
            });
            return tcs.Task;
        }

        public Task<DateTime?> PickTime(string okButton, string cancelButton, string title = null, DateTime? currentTime = null, DateTime? minTime = null, DateTime? maxTime = null, int? intervalInMinutes = null)
        {
            var tcs = new TaskCompletionSource<DateTime?>();
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                SetLocale();

                // Using device settings if none time is selectable
                var time = DateTime.Now;
                if (currentTime.HasValue)
                {
                    time = currentTime.Value;
                }
                else if (minTime.HasValue)
                {
                    time = minTime.Value;
                }

                // A short time pattern with "H" (as in "HH:mm") means a 24-hour clock; an "h"
                // pattern such as "h:mm tt" gives AM/PM.
                var is24HourFormat = _translator.CurrentCultureInfo.DateTimeFormat.ShortTimePattern.Contains("H");
                // tcs receives a time only through this listener; the OK button handler below does
                // nothing itself.
                var dialog = new CustomTimePickerDialog(_context, PickerDialogTheme, new TimePickerDialogOnTimeSetListener(t =>
                {
                    tcs.TrySetResult(t);
                }), time.Hour, time.Minute, is24HourFormat)
                {
                    MinTime = minTime,
                    MaxTime = maxTime
                };

                if (intervalInMinutes.HasValue)
                {
                    dialog.IntervalInMinutes = intervalInMinutes.Value;
                }

                dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);

                dialog.SetButton(okButton, (_, __) => { });

                dialog.SetButton2(cancelButton, (_, __) =>
                {
                    tcs.TrySetResult(null);
                });

                dialog.CancelEvent += (sender, args) =>
                {
                    tcs.TrySetResult(null);
                };

                // Only set the title if one was specified, as this is usually not the desired behaviour
                if (!string.IsNullOrEmpty(title))
                {
                    var titleView = GetDialogTitleTextView(title);
                    if (titleView != null)
                    {
                        dialog.SetCustomTitle(titleView);
                    }
                    else
                    {
                        dialog.SetTitle(title);
                    }
                }

                dialog.Show();
            });
            return tcs.Task;
        }

        /// <summary>
        /// Runs the date dialog and then the time dialog in sequence; cancelling either returns
        /// null, and the time dialog gets no bounds.
        /// </summary>
        public async Task<DateTime?> PickDateTime(string okButton, string cancelButton, string title = null, DateTime? minDate = null, DateTime? maxDate = null)
        {
            var date = await PickDate(okButton, cancelButton, title, minDate: minDate, maxDate: maxDate);
            if (!date.HasValue)
            {
                return null;
            }

            var time = await PickTime(okButton, cancelButton, title);
            if (!time.HasValue)
            {
                return null;
            }

            // Keeps the date's day and replaces its time of day with the picked one, so any time
            // on the picked date is dropped.
            return date.Value.Date + time.Value.TimeOfDay;
        }

        public Task<DateTime?> PickMonthYearDate(string okButton, string cancelButton, DateTime currentDate, DateTime minDate, DateTime maxDate)
        {
            // Stored before the main-thread hop because YearPickerOnValueChanged reads them while
            // clamping the month wheel.
            _minDate = minDate;
            _maxDate = maxDate;

            var tcs = new TaskCompletionSource<DateTime?>();

            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                SetLocale();

                var view = LayoutInflater.FromContext(_context).Inflate(Resource.Layout.component_date_time_component, null)!;
                _monthPicker = view.FindViewById<NumberPicker>(Resource.Id.datePickerMonth)!;
                _yearPicker = view.FindViewById<NumberPicker>(Resource.Id.datePickerYear)!;

                // The month wheel is set up first because InitializeYearPicker immediately runs
                // the year handler, which narrows the month range.
                InitializeMonthPicker(currentDate.Month);
                InitializeYearPicker(currentDate.Year, minDate, maxDate);

                var dialog = new AlertDialog
                    .Builder(new ContextThemeWrapper(_context, AlertDialogTheme))
                    .SetView(view)
                    .SetPositiveButton(okButton,
                        delegate
                        {
                            // The result is the first day of the chosen month.
                            var value = new DateTime(_yearPicker.Value, _monthPicker.Value, 1);
                            // Each InitializeYearPicker call adds a handler, so it is removed on
                            // every exit path to keep subscriptions from piling up across calls.
                            _yearPicker.ValueChanged -= YearPickerOnValueChanged;
                            tcs.TrySetResult(value);
                        })
                    .SetNegativeButton(cancelButton,
                        delegate
                        {
                            _yearPicker.ValueChanged -= YearPickerOnValueChanged;
                            tcs.TrySetResult(null);
                        })
                    .Create()!;
                dialog.SetOnCancelListener(new DialogOnCancelListener(() =>
                {
                    _yearPicker.ValueChanged -= YearPickerOnValueChanged;
                    tcs.TrySetResult(null);
                }));

                dialog.Show();
            });

            return tcs.Task;
        }

        public Task<Duration> PickDuration(IEnumerable<DurationUnit> units, IEnumerable<int> values, int? currentValue, string okButton, string cancelButton, string title = null)
        {
            var tcs = new TaskCompletionSource<Duration>();

            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                var view = LayoutInflater.FromContext(_context).Inflate(Resource.Layout.component_durationpicker, null)!;
                var picker = view.FindViewById<SpinnerPicker>(Resource.Id.duration_picker);
                // The spinner shows the values on one wheel and the unit titles on another,
                // starting from currentValue.
                picker!.SpinnerPickerDelegate = new DurationSpinnerPickerDelegate(
                    values.ToArray(),
                    units.Select(x => x.Title).ToArray(),
                    currentValue
                );

                var builder = new AlertDialog
                    .Builder(new ContextThemeWrapper(_context, AlertDialogTheme))
                    .SetView(view)
                    .SetPositiveButton(okButton,
                        (sender, args) =>
                        {
                            var selectionsOrNull = picker.GetSelections();
                            var selections = selectionsOrNull as SpinnerPicker.WheelSelection[] ?? selectionsOrNull?.ToArray();
                            // Index 0 is read as the value wheel and index 1 as the unit wheel; if
                            // the picker does not report exactly two selections, the handler
                            // returns without setting a result.
                            if (selections == null || selections.Count() != 2)
                            {
                                return;
                            }
                            var idxValue = selections.ElementAt(0).SelectionIndex;
                            var idxUnit = selections.ElementAt(1).SelectionIndex;

                            // The selection indexes map back into the original sequences, so units
                            // and values must stay in the order shown.
                            var duration = new Duration
                            {
                                Unit = units.ElementAt(idxUnit),
                                Value = values.ElementAt(idxValue)
                            };
                            tcs.TrySetResult(duration);
                        })
                    .SetNegativeButton(cancelButton,
                        (sender, args) => { tcs.TrySetResult(null); });

                // Only set the title if one was specified, as this is usually not the desired behaviour
                if (!string.IsNullOrEmpty(title))
                {
                    var titleView = GetDialogTitleTextView(title);
                    if (titleView != null)
                    {
                        builder.SetCustomTitle(titleView);
                    }
                    else
                    {
                        builder.SetTitle(title);
                    }
                }

                var dialog = builder.Create()!;
                dialog.SetOnCancelListener(new DialogOnCancelListener(() =>
                {
                    tcs.TrySetResult(null);
                }));

                dialog.Show();
            });

            return tcs.Task;
        }

        public Task<DateTime?> PickDateWithDayName(string okButton, string cancelButton, string title = null, DateTime? currentDate = null, DateTime? minDate = null, DateTime? maxDate = null)
        {
            // Missing bounds default to the widest DateTime range, so the later .Value reads on
            // the bounds cannot hit null.
            _minDate = minDate ?? DateTime.MinValue;
            _maxDate = maxDate ?? DateTime.MaxValue;

            // Starts from today, uses currentDate when given, and otherwise moves up to minDate
            // when today is earlier.
            var selectedDate = DateTime.Now.Date;
            if (currentDate != null)
            {
                selectedDate = currentDate.Value;
            }
            else if (_minDate > selectedDate)
            {
                selectedDate = _minDate.Value;
            }

            var tcs = new TaskCompletionSource<DateTime?>();

            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                SetLocale();

                var view = LayoutInflater.FromContext(_context).Inflate(Resource.Layout.component_date_time_day_name, null)!;
                // The first character of the culture's month-day pattern decides which layout
                // wheel is the day: a pattern starting with "d" (day first) keeps the layout
                // order, anything else swaps the two wheels so the columns follow the culture.
                var monthDayPattern = _translator.CurrentCultureInfo.DateTimeFormat.MonthDayPattern[0];
                if (monthDayPattern.ToString().ToLowerInvariant() == "d")
                {
                    _dayPicker = view.FindViewById<NumberPicker>(Resource.Id.datePickerDay)!;
                    _monthPicker = view.FindViewById<NumberPicker>(Resource.Id.datePickerMonthDay)!;
                }
                else
                {
                    _dayPicker = view.FindViewById<NumberPicker>(Resource.Id.datePickerMonthDay)!;
                    _monthPicker = view.FindViewById<NumberPicker>(Resource.Id.datePickerDay)!;
                }

                _yearPicker = view.FindViewById<NumberPicker>(Resource.Id.datePickerYear)!;
                _weekDaysSource = _translator.CurrentCultureInfo.DateTimeFormat.AbbreviatedDayNames;

                // Order matters: the day wheel gets its range first, the month init then hooks and
                // runs the month handler, and the year init clamps months and may rerun that
                // handler.
                InitializeDayPicker(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                InitializeMonthPicker(selectedDate.Month, true);
                InitializeYearPicker(selectedDate.Year, _minDate.Value, _maxDate.Value);

                var dialog = new AlertDialog
                    .Builder(new ContextThemeWrapper(_context, AlertDialogTheme))
                    .SetView(view)
                    .SetPositiveButton(okButton,
                        delegate
                        {
                            // Day, month and year come straight from the wheel values, which the
                            // handlers keep within the bounds and the month length.
                            var pickedDate = new DateTime(_yearPicker.Value, _monthPicker.Value, _dayPicker.Value);
                            _yearPicker.ValueChanged -= YearPickerOnValueChanged;
                            // Both handlers are removed on every exit path because the fields
                            // persist and each call subscribes again.
                            _monthPicker.ValueChanged -= MonthPickerOnValueChanged;
                            tcs.TrySetResult(pickedDate);
                        })
                    .SetNegativeButton(cancelButton,
                        delegate
                        {
                            _yearPicker.ValueChanged -= YearPickerOnValueChanged;
                            _monthPicker.ValueChanged -= MonthPickerOnValueChanged;
                            tcs.TrySetResult(null);
                        })
                    .Create()!;

                view.Elevation = 0;
                dialog.SetOnCancelListener(new DialogOnCancelListener(() =>
                {
                    _yearPicker.ValueChanged -= YearPickerOnValueChanged;
                    _monthPicker.ValueChanged -= MonthPickerOnValueChanged;
                    tcs.TrySetResult(null);
                }));

                dialog.Show();
            });

            return tcs.Task;
        }

        private void SetLocale()
        {
            // Builds a Java Locale from the translator culture's language and region and sets it
            // as the default and on the context configuration, so native picker text and layout
            // direction follow the app's language rather than the device's.
            var locale = new Locale(_translator.CurrentCultureInfo.TwoLetterISOLanguageName, new RegionInfo(_translator.CurrentCultureInfo.Name).TwoLetterISORegionName);
            Locale.Default = locale;
            var config = _context.Resources!.Configuration!;
            config.SetLocale(locale);
            config.SetLayoutDirection(locale);
        }

        private TextView GetDialogTitleTextView(string title)
        {
            var view = LayoutInflater.FromContext(_context).Inflate(Resource.Layout.component_dialog_title, null)!;
            var titleTextView = view.FindViewById<TextView>(Resource.Id.textView1);
            titleTextView.Text = title;
            return titleTextView;
        }

        /// <summary>
        /// AbbreviatedMonthNames starts at January, so skipping start - 1 entries makes the first
        /// name line up with a wheel whose MinValue is start; for example, start 4 begins at April.
        /// </summary>
        private string[] GetMonthNames(int start = MinNumberOfMonths)
        {
            return _translator.CurrentCultureInfo.DateTimeFormat.AbbreviatedMonthNames
                .Skip(start - 1)
                .ToArray();
        }

        /// <summary>
        /// Produces one label per day from firstDay to days, such as an abbreviated weekday, a
        /// comma and the day number; the weekday index steps forward and wraps from 6 (Saturday) to
        /// 0 (Sunday). A blank abbreviation falls back to the bare number.
        /// </summary>
        private string[] GetDayNames(int year, int month, int firstDay, int days)
        {
            var dayOfWeek = (int) _translator.CurrentCultureInfo.Calendar.GetDayOfWeek(new DateTime(year, month, firstDay));
            var daysOfWeek = new List<string>();
            for (var i = firstDay; i <= days; i++)
            {
                daysOfWeek.Add(string.IsNullOrWhiteSpace(_weekDaysSource[dayOfWeek])
                    ? i.ToString()
                    : $"{_weekDaysSource[dayOfWeek]}, {i}");
                dayOfWeek = dayOfWeek >= 6 ? 0 : dayOfWeek + 1;
            }

            return daysOfWeek.ToArray();
        }

        /// <summary>
        /// Computes the selectable day span for a month: the full month, starting at minDate's day
        /// in minDate's month and ending at maxDate's day in maxDate's month. For example, with a
        /// minimum on the 20th of a 31-day month, the wheel covers 20..31. Failures go to telemetry
        /// instead of propagating.
        /// </summary>
        private void CalculateDaysAndUpdatePickerParameters(int year, int month)
        {
            try
            {
                var days = CultureInfo.InvariantCulture.Calendar.GetDaysInMonth(year, month);
                var firstDay = 1;
                if (year == _minDate.Value.Year && month == _minDate.Value.Month)
                {
                    firstDay = _minDate.Value.Day;
                }

                if (year == _maxDate.Value.Year && month == _maxDate.Value.Month)
                {
                    days = _maxDate.Value.Day;
                }

                UpdateDayPickerParameters(year, month, firstDay, days);
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex);
            }
        }

        /// <summary>
        /// NumberPicker needs its displayed labels to cover its range, so the order of steps
        /// depends on direction: when the span grows, for example from 1..28 to 1..31, the longer
        /// label array is set before the range widens; when it shrinks or stays equal, the range is
        /// narrowed first and the labels are set after.
        /// </summary>
        private void UpdateDayPickerParameters(int year, int month, int firstDay, int days)
        {
            var diff = days - firstDay > _dayPicker.MaxValue - _dayPicker.MinValue;
            if (diff)
            {
                _dayPicker.SetDisplayedValues(GetDayNames(year, month, firstDay, days).ToArray());
            }

            _dayPicker.MinValue = firstDay;
            _dayPicker.MaxValue = days;
            if (!diff)
            {
                _dayPicker.SetDisplayedValues(GetDayNames(year, month, firstDay, days).ToArray());
            }
        }

        private void InitializeDayPicker(int year, int month, int day)
        {
            CalculateDaysAndUpdatePickerParameters(year, month);
            // Set after the range is computed so the picker accepts the day.
            _dayPicker.Value = day;
            _dayPicker.WrapSelectorWheel = false;
            _dayPicker.DescendantFocusability = DescendantFocusability.BlockDescendants;
        }

        /// <summary>
        /// Only the day-name dialog passes canSelectDay, which hooks month changes to day
        /// recalculation and runs the handler once to fill the day wheel.
        /// </summary>
        private void InitializeMonthPicker(int month, bool canSelectDay = false)
        {
            _monthPicker.MinValue = MinNumberOfMonths;
            _monthPicker.MaxValue = MaxNumberOfMonths;
            _monthPicker.SetDisplayedValues(GetMonthNames());
            _monthPicker.Value = month;
            _monthPicker.WrapSelectorWheel = false;
            _monthPicker.DescendantFocusability = DescendantFocusability.BlockDescendants;

            if (canSelectDay)
            {
                _monthPicker.ValueChanged += MonthPickerOnValueChanged;
                MonthPickerOnValueChanged(_monthPicker, new NumberPicker.ValueChangeEventArgs(_monthPicker, month, month));
            }
        }

        private void InitializeYearPicker(int year, DateTime minDate, DateTime maxDate)
        {
            _yearPicker.MinValue = minDate.Year;
            _yearPicker.MaxValue = maxDate.Year;
            _yearPicker.Value = year;
            _yearPicker.WrapSelectorWheel = false;
            _yearPicker.DescendantFocusability = DescendantFocusability.BlockDescendants;

            _yearPicker.ValueChanged += YearPickerOnValueChanged;
            YearPickerOnValueChanged(_yearPicker, new NumberPicker.ValueChangeEventArgs(_yearPicker, year, year));
        }

        /// <summary>
        /// Keeps the day wheel valid for the chosen year and month: it clamps the current day to
        /// the min or max bound when in that bound's month, then to the month's length. For
        /// example, day 31 moved to a 30-day month becomes 30.
        /// </summary>
        private void MonthPickerOnValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            // The month-year dialog has no day wheel, so the handler does nothing unless all three
            // wheels exist.
            if (_dayPicker == null || _monthPicker == null || _yearPicker == null)
            {
                return;
            }

            var year = _yearPicker.Value;
            var month = _monthPicker.Value;
            var day = _dayPicker.Value;
            // A zero value means a wheel has no range yet, so there is nothing to compute.
            if (year == 0 || month == 0)
            {
                return;
            }

            if (year == _minDate.Value.Year && month == _minDate.Value.Month && day < _minDate.Value.Day)
            {
                day = _minDate.Value.Day;
            }
            else if (year == _maxDate.Value.Year && month == _maxDate.Value.Month && day > _maxDate.Value.Day)
            {
                day = _maxDate.Value.Day;
            }

            var maxDays = CultureInfo.InvariantCulture.Calendar.GetDaysInMonth(year, month);
            if (day > maxDays)
            {
                day = maxDays;
            }

            // The wheel is widened to 1..31 before setting Value so the day is not clamped by the
            // previous month's narrower range, then it is narrowed again to the real span.
            UpdateDayPickerParameters(year, DefaultDay, DefaultDay, 31);
            _dayPicker.Value = day;
            CalculateDaysAndUpdatePickerParameters(year, month);
        }

        /// <summary>
        /// Rebuilds the month wheel for the selected year: it first restores the full 1..12 range,
        /// then at the minimum year starts at minDate's month and at the maximum year ends at
        /// maxDate's month, moving the current month inside those limits.
        /// </summary>
        private void YearPickerOnValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            var currentMonth = _monthPicker.Value;

            if (_monthPicker.MinValue != MinNumberOfMonths || _monthPicker.MaxValue != MaxNumberOfMonths)
            {
                // Labels are set before the range widens so a wider range never outruns the label
                // array.
                _monthPicker.SetDisplayedValues(GetMonthNames());
                _monthPicker.MinValue = MinNumberOfMonths;
                _monthPicker.MaxValue = MaxNumberOfMonths;
            }

            if (_yearPicker.Value == _yearPicker.MinValue && _minDate.HasValue)
            {
                if (_monthPicker.Value < _minDate.Value.Month)
                {
                    _monthPicker.Value = _minDate.Value.Month;
                }

                _monthPicker.MinValue = _minDate.Value.Month;
                // Labels are shifted to begin at the minimum month so each wheel position still
                // shows its own month name.
                _monthPicker.SetDisplayedValues(GetMonthNames(_minDate.Value.Month));
            }

            if (_yearPicker.Value == _yearPicker.MaxValue && _maxDate.HasValue)
            {
                if (_monthPicker.Value > _maxDate.Value.Month)
                {
                    _monthPicker.Value = _maxDate.Value.Month;
                }

                _monthPicker.MaxValue = _maxDate.Value.Month;
            }

            // When the month value was not moved by clamping, the day span is refreshed explicitly
            // for the new year, for example to pick up a different February length.
            if (_monthPicker.Value == currentMonth)
            {
                MonthPickerOnValueChanged(_monthPicker, new NumberPicker.ValueChangeEventArgs(_monthPicker, currentMonth, currentMonth));
            }
        }
    }
}
