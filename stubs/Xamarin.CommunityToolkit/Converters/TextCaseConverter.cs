// Stand-in for Xamarin.CommunityToolkit's TextCaseConverter (not served by any registry here): only the members this app calls.
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Extensions.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // Changes a text's case as Type (or a TextCaseType ConverterParameter) says.
    public class TextCaseConverter : ValueConverterExtension, IValueConverter
    {
        public TextCaseType Type { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            if (text == null)
                return null;

            return (parameter is TextCaseType type ? type : Type) switch
            {
                TextCaseType.Upper => text.ToUpper(culture ?? CultureInfo.CurrentCulture),
                TextCaseType.Lower => text.ToLower(culture ?? CultureInfo.CurrentCulture),
                _ => text,
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotImplementedException();
    }
}
