using System;
using System.Globalization;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// A plain symbol for each call answer mode.
    /// </summary>
    public class AnswerModeToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is AnswerModeType mode ? mode switch { AnswerModeType.ColdTransfer => "\u2192", AnswerModeType.WarmTransfer => "\u21C4", _ => "\u2709" } : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
