/*
 * Adapts the Android time-picker callback to a .NET Action<DateTime> carrying today's date plus
 * the chosen time; 14 and 30 give today at 14:30:00.
 */
using Android.App;
using Android.Runtime;
using Android.Widget;
using Java.Util;
using System;

namespace GalroNex.Pantheon.Droid.Utils
{
    public class TimePickerDialogOnTimeSetListener : Java.Lang.Object, TimePickerDialog.IOnTimeSetListener
    {
        private readonly Action<DateTime> _onSelected;

        public TimePickerDialogOnTimeSetListener(Action<DateTime> onSelected)
        {
            _onSelected = onSelected;
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)  =>
            _onSelected?.Invoke(DateTime.Today + new TimeSpan(hourOfDay, minute, 0));
    }
}
