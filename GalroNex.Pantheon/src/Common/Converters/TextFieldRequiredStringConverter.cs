// TextFieldRequiredStringConverter: a field's placeholder, marked with "*" when the field is required, used by its callers (DirectDebitPage, SimpleDirectDebitPage).
using System;
using System.Globalization;
using System.Linq;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Takes the whole field item (binding path "."): returns its placeholder, followed by "*" when
    /// the field carries a required rule.
    /// </summary>
    public class TextFieldRequiredStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not Validatable<string> field)
            {
                return value as string;
            }

            bool isRequired = field.ValidationRules?.Any(rule => rule is RequiredValidationRule<string>) == true;
            return isRequired ? $"{field.Placeholder}*" : field.Placeholder;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
