/*
 * Lets a NumberPicker show each value through a supplied function, falling back to the plain
 * number when the function is null or returns null.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Object = Java.Lang.Object;

namespace GalroNex.Pantheon.Droid.Utils
{
    public class NumberPickerFormatter : Object, NumberPicker.IFormatter
    {
        private readonly Func<int, string> _formattingFunc;

        public NumberPickerFormatter(Func<int, string> formattingFunc)
        {
            _formattingFunc = formattingFunc;
        }

        public string Format(int value)
        {
            return _formattingFunc?.Invoke(value) ?? value.ToString();
        }
    }
}
