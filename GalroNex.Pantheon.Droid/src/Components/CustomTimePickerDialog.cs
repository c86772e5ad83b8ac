/*
 * Time picker dialog that limits minute choices to a fixed step and, when both MinTime and MaxTime
 * are set, keeps the hour, minute and AM/PM spinners within those limits. OnAttachedToWindow finds
 * the platform TimePicker and its inner NumberPicker spinners by system id. It rewrites the minute
 * spinner so each index stands for one entry in _availableMinutes, and registers this dialog as
 * the value-change listener. OnValueChange then clamps the selection through UpdateMinimumValue
 * followed by UpdateMaximumValue. On the positive button, SetTime maps the spinner state back to a
 * 24-hour hour and a real minute and passes them to whichever listener or handler a constructor
 * stored.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Java.Lang.Reflect;
using Java.Util;
using Android.Widget;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using DryIoc;
using System.Linq;

namespace GalroNex.Pantheon.Droid.Components
{
    public class CustomTimePickerDialog : TimePickerDialog, NumberPicker.IOnValueChangeListener
    {
     

        /// <summary>
        /// Step between selectable minutes. It is read in OnAttachedToWindow to build the minute
        /// list, so it has to be set before the dialog is shown. It is also used as a divisor, so
        /// it must be positive. A step that does not divide 60 leaves a shorter last gap: 25 gives
        /// 00, 25, 50.
        /// </summary>
        public int IntervalInMinutes { get; set; } = 1;
        /// <summary>
        /// Only one of the listener and the handler is set, depending on which constructor ran;
        /// SetTime invokes whichever is non-null.
        /// </summary>
        private readonly TimePickerDialog.IOnTimeSetListener _timeSetListener;
        private readonly EventHandler<TimeSetEventArgs> _timeSetHandler;
        private readonly bool _is24HourView;

        private TimePicker _timePicker;
        private NumberPicker _hourSpinner;
        private NumberPicker _minutesSpinner; 
        private NumberPicker _amPmSpinner;
        private DateTime? _minTime;
        private DateTime? _maxTime;
        /// <summary>
        /// AM/PM half of MinTime: 0 for hours before 12 and 1 from 12 on, matching the AM/PM
        /// spinner values. It is set only in 12-hour view.
        /// </summary>
        private int _minType;
        private int _minHour;
        private int _minMinute;
        private int _maxMinute;
        private int _maxHour;
        private int _maxType;
        public DateTime? MinTime
        {
            get { return _minTime; }
            set
            {
                // Splits the limit into hour, minute and half-day so the clamp methods compare
                // plain ints; the date part is ignored. It reads _is24HourView, which every public
                // constructor sets first. Setting null leaves the previous split values in place.
                _minTime = value;
                if (_minTime.HasValue)
                {
                    _minMinute = _minTime.Value.Minute;
                    _minHour = _minTime.Value.Hour;
                    if (!_is24HourView)
                    {
                        _minType = _minTime.Value.Hour >= 12 ? 1 : 0;
                    }
                }
            }
        }

        public DateTime? MaxTime
        {
            get { return _maxTime; }
            set
            {
                // Same split as MinTime, feeding UpdateMaximumValue and the same-half check in
                // OnValueChange.
                _maxTime = value;
                if (_maxTime.HasValue)
                {
                    _maxMinute = _maxTime.Value.Minute;
                    _maxHour = _maxTime.Value.Hour;
                    if (!_is24HourView)
                    {
                        _maxType = _maxTime.Value.Hour >= 12 ? 1 : 0;
                    }
                }
            }
        }

        /// <summary>
        /// Real minute for each minute-spinner index, filled in OnAttachedToWindow; a 15-minute
        /// step gives 0, 15, 30, 45. SetTime and the clamp methods index it with the spinner value.
        /// </summary>
        private readonly List<int> _availableMinutes = new List<int>();

        public CustomTimePickerDialog(Context context,
                                EventHandler<TimeSetEventArgs> callBack,
                                int hourOfDay, int minute, bool is24HourView)
                                : base(context, callBack, hourOfDay, minute, is24HourView)
        {
            _timeSetHandler = callBack;
            _is24HourView = is24HourView;
        }

        public CustomTimePickerDialog(Context context, int theme,
                                EventHandler<TimeSetEventArgs> callBack, int hourOfDay,
                                int minute, bool is24HourView)
                                : base(context, theme, callBack, hourOfDay, minute, is24HourView)
        {
            _timeSetHandler = callBack;
            _is24HourView = is24HourView;
        }

        /// <summary>
        /// Runtime binding constructor for wrapping an existing Java object. It stores no callback,
        /// so SetTime has nothing to invoke, and the 12/24-hour flag stays false.
        /// </summary>
        protected CustomTimePickerDialog(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The listener constructors store the listener and the event-handler constructors store
        /// the handler; both kinds store the 12/24-hour flag.
        /// </summary>
        public CustomTimePickerDialog(
                Context context,
                IOnTimeSetListener listener,
                int hourOfDay,
                int minute,
                bool is24HourView)
            : base(
                context,
                listener,
                hourOfDay,
                minute,
                is24HourView)
        {
            _timeSetListener = listener;
            _is24HourView = is24HourView;
        }

        public CustomTimePickerDialog(
                Context context,
                int themeResId,
                IOnTimeSetListener listener,
                int hourOfDay,
                int minute,
                bool is24HourView)
            : base(
                context,
                themeResId,
                listener,
                hourOfDay,
                minute,
                is24HourView)
        {
            _timeSetListener = listener;
            _is24HourView = is24HourView;
        }

        public override void UpdateTime(int hourOfDay, int minuteOfHour)
        {
            // Before the window is attached the inner picker is unknown, so the base dialog
            // handles the update.
            if (_timePicker == null)
            {
                base.UpdateTime(hourOfDay, minuteOfHour);
                return;
            }
            _timePicker.Hour = hourOfDay;
            // Once attached, the minute spinner holds an index rather than a minute: with a
            // 15-minute step, 45 becomes index 3. The hour is written as given.
            _timePicker.Minute = minuteOfHour / IntervalInMinutes;
        }

        public override void OnClick(IDialogInterface dialog, int which)
        {
            // The base OnClick is not called, so the stored callback is reached only through
            // SetTime, which turns the spinner index back into a minute. Any other button cancels.
            if (which == (int)DialogButtonType.Positive)
            {
                SetTime();
                return;
            }

            Cancel();
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            try
            {
                //TimePicker
                var timePickerField = Resources.System.GetIdentifier("timePicker", "id", "android");
                // The picker is found by the platform's internal id name; the inner spinners below
                // are found the same way.
                _timePicker = (TimePicker)FindViewById(timePickerField);

                //MinutesSpinner
                var minutesSpinnerId = Resources.System.GetIdentifier("minute", "id", "android");
                _minutesSpinner = (NumberPicker)_timePicker.FindViewById(minutesSpinnerId); 
                _minutesSpinner.MinValue = 0;
                var stepMaxValue = (60 / IntervalInMinutes) - 1;
                // stepMaxValue is the last index for a full hour, for example 3 for a 15-minute
                // step. If the spinner already has that range, its value is an index and is kept.
                // Otherwise it is a raw minute and is divided, so minute 37 with a 15-minute step
                // becomes index 2.
                var minuteIndex = _minutesSpinner.MaxValue == stepMaxValue ? _minutesSpinner.Value : _minutesSpinner.Value / IntervalInMinutes;
                _minutesSpinner.MaxValue = stepMaxValue;
                _minutesSpinner.Value = minuteIndex;

                var startMinute = 0;
                if (MinTime.HasValue)
                {
                    // When the minimum minute plus one step passes 60, the list starts at the
                    // minimum minute itself: MinTime at :55 with a 10-minute step gives 65, so the
                    // only entry is 55. Otherwise the list starts at 00.
                    var minuteTimeToCount = MinTime.Value.Minute + IntervalInMinutes;
                    if (minuteTimeToCount > 60)
                    {
                        startMinute = MinTime.Value.Minute;
                    }
                }

                var displayedValues = new List<string>();
                // Each entry is shown as two digits, and its real minute is recorded at the same
                // position, keeping the labels and _availableMinutes aligned by index.
                for (int i = startMinute; i < 60; i += IntervalInMinutes)
                {
                    displayedValues.Add(i.ToString("00"));
                    _availableMinutes.Add(i);
                }
                // The range is narrowed to the list length before the labels are assigned, so the
                // spinner has one label per index.
                _minutesSpinner.MaxValue = displayedValues.Count - 1;
                _minutesSpinner.SetDisplayedValues(displayedValues.ToArray());

                // Without both limits, no value-change listener is registered and no clamping
                // happens.
                if (!MinTime.HasValue || !MaxTime.HasValue)
                {
                    //limits not set
                    return;
                }

                _minutesSpinner.SetOnValueChangedListener(this);

                //HourSpinner

                var hourSpinnerId = Resources.System.GetIdentifier("hour", "id", "android");
                _hourSpinner = (NumberPicker)_timePicker.FindViewById(hourSpinnerId);
                _hourSpinner.SetOnValueChangedListener(this);

                // The AM/PM spinner is looked up only in 12-hour view, and OnValueChange uses it
                // only in that mode.
                if (!_is24HourView)
                {
                    //Am Pm

                    var amPmSpinnerId = Resources.System.GetIdentifier("amPm", "id", "android");
                    _amPmSpinner = (NumberPicker)_timePicker.FindViewById(amPmSpinnerId);
             
                    _amPmSpinner.SetOnValueChangedListener(this);
                }
            }
            catch (Exception ex)
            {
                // Any failure while locating or adjusting the platform views goes to the exception
                // handler resolved from the application container, and the dialog is closed.
                using (var scope = DryIoc.ResolverContext.OpenScope(AppContainer.Instance))
                {
                    var handler = scope.Resolve<IExceptionHandler>();
                    handler.HandleException(ex);

                    Cancel();
                }
            }

        }

        private void SetTime()
        {
            // Nothing is reported when the dialog was built without a callback.
            if (_timeSetListener != null || _timeSetHandler != null)
            {
                // now we set the time on the listener with an inverse calculation
                var time = _timePicker.Hour;
                // In 12-hour view the hour is brought into the half chosen on the AM/PM spinner:
                // AM with hour 14 gives 2, and PM with hour 3 gives 15.
                if (!_is24HourView && _amPmSpinner != null)
                {

                    if (_amPmSpinner.Value == 0 && time >= 12)
                    {
                        time -= 12;
                    }
                    else if (_amPmSpinner.Value == 1 && time < 12)
                    {
                        time += 12;
                    }
                }

                // The index maps through the list to the real minute: index 2 with a 15-minute
                // step gives 30.
                var minute = _availableMinutes[_timePicker.Minute];
                // The listener and the handler receive the same hour and minute.
                _timeSetListener?.OnTimeSet(_timePicker, time, minute);
                _timeSetHandler?.Invoke(_timePicker, new TimeSetEventArgs(_timePicker, time, minute));
            }
        }

        public void OnValueChange(NumberPicker picker, int oldVal, int newVal)
        {
            // In 24-hour view there is no AM/PM spinner, so only the hour and minute clamps run.
            if (_is24HourView)
            {
                ProcessValueChangedWithoutAmPm();
                return;
            }

            // When both limits fall in the same half of the day, the AM/PM spinner is held on that
            // half: with limits 09:00 and 11:30, choosing PM snaps back to AM.
            if (_minType == _maxType && picker == _amPmSpinner && newVal != _minType)
            {
                _amPmSpinner.Value = _minType;
                return;
            }

            // The hour spinner moving between 11 and 12 crosses noon or midnight, so the AM/PM
            // value is switched. Going from 11 to 12 while on AM switches to PM, and going from 12
            // to 11 flips whichever half is current.
            if (_amPmSpinner.Value == 0 && picker == _hourSpinner && oldVal == 11 && newVal == 12)
            {
                _amPmSpinner.Value = _amPmSpinner.Value == 0 ? 1 : 0;
            }
            else if (picker == _hourSpinner && oldVal == 12 && newVal == 11)
            {
                _amPmSpinner.Value = _amPmSpinner.Value == 0 ? 1 : 0;
            }

            // The minimum clamp runs before the maximum clamp, so when both move the selection the
            // maximum clamp has the last word.
            UpdateMinimumValue(true);
            UpdateMaximumValue(true);
        }

        private void ProcessValueChangedWithoutAmPm()
        {
            UpdateMinimumValue(false);
            UpdateMaximumValue(false);
        }

        private void UpdateMinimumValue(bool handleAmPm)
        {
            // Hours are compared in 24-hour terms; GetHourSpinnerValue converts the 12-hour
            // display when handleAmPm is true.
            var selectedMinute = _availableMinutes[_minutesSpinner.Value];
            var currentHourValue = GetHourSpinnerValue(handleAmPm);

            if (currentHourValue < _minHour)
            {
                // Below the minimum hour, the hour jumps to it. In 12-hour view it is rewritten in
                // display form, so _minHour 0 shows as 12 and 13 as 1, and the AM/PM spinner is
                // set to the minimum's half. The minute is raised only if it is also below the
                // minimum minute.
                _hourSpinner.Value = _minHour;                
                if (handleAmPm)
                {
                    _hourSpinner.Value = _minHour % 12 == 0 ? 12 : _minHour % 12;
                    _amPmSpinner.Value = _minType;
                }
                if (selectedMinute < _minMinute)
                {
                    UpdateMinuteSpinner();
                }
                return;
            }

            // On the minimum hour itself, only the minute may need raising.
            if (currentHourValue == _minHour && selectedMinute < _minMinute)
            {
                UpdateMinuteSpinner();
            }            
        }

        private int GetHourSpinnerValue(bool handleAmPm)
        {
            // Maps the display to 0–23: AM 12 becomes 0, PM 12 stays 12, and PM 5 becomes 17.
            // Without handleAmPm, the spinner value is returned unchanged.
            var currentHourValue = _hourSpinner.Value;
            if (handleAmPm && _amPmSpinner.Value == 0)
            {
                currentHourValue = _hourSpinner.Value == 12 ? 0 : _hourSpinner.Value;
            }
            else if (handleAmPm && _amPmSpinner.Value == 1)
            {
                currentHourValue = _hourSpinner.Value == 12 ?
                                        _hourSpinner.Value : _hourSpinner.Value + 12;
            }
            return currentHourValue;
        }

        private void UpdateMinuteSpinner()
        {
            // Moves the minute spinner to the first listed minute at or above the minimum: with 0,
            // 15, 30, 45 and a minimum of 20, that is 30 at index 2. If none qualifies,
            // FirstOrDefault yields 0, and the spinner changes only if 0 is in the list.
            var firstOkMinUnit = _availableMinutes.FirstOrDefault(x => x >= _minMinute);
            var firstOkMinuteIndex = _availableMinutes.IndexOf(firstOkMinUnit);
            if (firstOkMinuteIndex > -1)
            {
                _minutesSpinner.Value = firstOkMinuteIndex;
            }
        }

        private void UpdateMaximumValue(bool handleAmPm)
        {            
            var currentHourValue = GetHourSpinnerValue(handleAmPm);
            
            // Above the maximum hour, the hour spinner gets _maxHour as a raw value, and the
            // minute check continues with that hour.
            if (currentHourValue > _maxHour)
            {
                _hourSpinner.Value = _maxHour;
                currentHourValue = _maxHour;
            }

            var selectedMinute = _availableMinutes[_minutesSpinner.Value];

            if (currentHourValue == _maxHour && selectedMinute > _maxMinute)
            {
                // Picks the first listed minute not above the maximum, which is the earliest such
                // entry: with 0, 15, 30, 45 and a maximum of 20, the spinner moves to 0 at index
                // 0.
                var firstOkMinUnit = _availableMinutes.FirstOrDefault(x => x <= _maxMinute);
                var firstOkMinuteIndex = _availableMinutes.IndexOf(firstOkMinUnit);
                if (firstOkMinuteIndex > -1)
                {
                    _minutesSpinner.Value = firstOkMinuteIndex;
                }
            }
        }

        /// <summary>
        /// Returns the declared field with the given name, made accessible. When that name is
        /// missing, the lookup error goes to the exception handler, and the first declared field
        /// whose type is fieldClass is used instead, or null if there is none.
        /// </summary>
        private Field FindField(Java.Lang.Class objectClass, Java.Lang.Class fieldClass, string expectedName)
        {
            try
            {
                var field = objectClass.GetDeclaredField(expectedName);
                field.Accessible = true;
                return field;
            }
            catch (Java.Lang.NoSuchFieldException ex)
            {               
                using (var scope = DryIoc.ResolverContext.OpenScope(AppContainer.Instance))
                {
                    var handler = scope.Resolve<IExceptionHandler>();
                    handler.HandleException(ex);
                }
            }

          
            // Search for a field with the correct type
            foreach (var field in objectClass.GetDeclaredFields())
            {
                if (field.Type == fieldClass)
                {
                    field.Accessible = true;
                    return field;
                }
            }

            return null;

        }
    }   
}
