using System;
using System.Globalization;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Shows a PersonalName in the PersonalNameFormat given as the parameter (full name when none
    /// is given).
    /// </summary>
    public class PersonalNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not PersonalName personalName)
            {
                return value?.ToString();
            }

            return personalName.ToString(parameter is PersonalNameFormat format ? format : PersonalNameFormat.FullName, culture);
        }

        /// <summary>
        /// The formatted name is not read back: a two-way target (TextView.Text) leaves its source as it is.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
