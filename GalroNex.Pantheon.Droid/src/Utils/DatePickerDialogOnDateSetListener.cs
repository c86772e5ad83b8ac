/*
 * Adapts the Android date-picker callback to a .NET Action<DateTime>; a null action is ignored.
 */
using Android.App;
using Android.Runtime;
using Android.Widget;
using Java.Util;
using System;

namespace GalroNex.Pantheon.Droid.Utils
{
    public class DatePickerDialogOnDateSetListener : Java.Lang.Object, DatePickerDialog.IOnDateSetListener
    {
        private readonly Action<DateTime> _onSelected;

        public DatePickerDialogOnDateSetListener(Action<DateTime> onSelected)
        {
            _onSelected = onSelected;
        }

        /// <summary>
        /// Android months run from 0 to 11, so one is added; choosing March gives month 2 here and
        /// DateTime month 3.
        /// </summary>
        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth) =>
            _onSelected?.Invoke(new DateTime(year, month + 1, dayOfMonth));
    }
}
