/*
 * Supplies a spinner picker with two wheels: section 0 shows the given numbers as text, section 1
 * the unit names, and GetConfigFor returns the config built once in the constructor.
 */
using System;
using System.Linq;

namespace GalroNex.Pantheon.Droid.Components
{
    public class DurationSpinnerPickerDelegate : SpinnerPicker.ISpinnerPickerDelegate
    {
        private readonly SpinnerPicker.WheelConfig _valuesConfig;
        private readonly SpinnerPicker.WheelConfig _unitsConfig;

        public DurationSpinnerPickerDelegate(int[] values, string[] units, int? value)
        {
            var displayValues = values.Select(x => x.ToString()).ToArray();
            // MaxValue is the last index, so values {5, 10, 15} show "5", "10", "15" with MaxValue
            // 2; only this wheel gets the initial value.
            _valuesConfig = new SpinnerPicker.WheelConfig
            {
                DisplayValues = displayValues,
                MaxValue = displayValues.Length - 1,
                CurrentValue = value,
            };
            _unitsConfig = new SpinnerPicker.WheelConfig
            {
                DisplayValues = units,
                MaxValue = units.Length - 1,
            };
        }

        public int GetNumberOfSections()
        {
            return 2;
        }

        public SpinnerPicker.WheelConfig GetConfigFor(int section)
        {
            switch (section)
            {
                case 0:
                    return _valuesConfig;
                case 1:
                    return _unitsConfig;
                default:
                    // Any section other than 0 or 1 throws, matching the count of 2 from
                    // GetNumberOfSections.
                    throw new InvalidOperationException();
            }
        }
    }
}
