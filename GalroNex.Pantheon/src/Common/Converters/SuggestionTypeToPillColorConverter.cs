using System;
using System.Globalization;
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// The pill colour of a search suggestion: favourites and other kinds differ.
    /// </summary>
    public class SuggestionTypeToPillColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is CentreSuggestionType type && type == CentreSuggestionType.Favourite ? Color.FromHex("#E4B23A") : Color.FromHex("#576D88");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
