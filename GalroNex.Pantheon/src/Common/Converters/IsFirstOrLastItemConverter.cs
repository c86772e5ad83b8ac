using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// True when the item is the first or the last of ItemsList.
    /// </summary>
    public class IsFirstOrLastItemConverter : BindableObject, IValueConverter, IMarkupExtension<IsFirstOrLastItemConverter>
    {
        public static readonly BindableProperty ItemsListProperty =
            BindableProperty.Create(nameof(ItemsList), typeof(IEnumerable), typeof(IsFirstOrLastItemConverter));

        public IEnumerable ItemsList
        {
            get => (IEnumerable)GetValue(ItemsListProperty);
            set => SetValue(ItemsListProperty, value);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = ItemsList?.Cast<object>().ToList();
            if (items == null)
            {
                return false;
            }

            var index = items.IndexOf(value);
            return index >= 0 && (index == 0 || index == items.Count - 1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public IsFirstOrLastItemConverter ProvideValue(IServiceProvider serviceProvider) => this;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
