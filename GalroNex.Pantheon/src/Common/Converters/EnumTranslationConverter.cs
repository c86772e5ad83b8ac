using System;
using System.Globalization;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Shows an enum value as the translation of the key in its Description attribute; a string is
    /// taken as the key itself.
    /// </summary>
    public class EnumTranslationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var key = value is Enum enumValue ? enumValue.GetDescription() ?? enumValue.ToString() : value as string;

            return string.IsNullOrEmpty(key) ? value : AppContainer.Instance.Resolve<ITranslator>().Translate(key, key);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
