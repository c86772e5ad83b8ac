using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// True when the item stands before Index in ItemsList (IsLessOfIndex) or at or after it.
    /// </summary>
    public class IsLessOrMoreIndexItemConverter : BindableObject, IValueConverter, IMarkupExtension<IsLessOrMoreIndexItemConverter>
    {
        public static readonly BindableProperty ItemsListProperty =
            BindableProperty.Create(nameof(ItemsList), typeof(IEnumerable), typeof(IsLessOrMoreIndexItemConverter));

        public static readonly BindableProperty IndexProperty =
            BindableProperty.Create(nameof(Index), typeof(int), typeof(IsLessOrMoreIndexItemConverter));

        public static readonly BindableProperty IsLessOfIndexProperty =
            BindableProperty.Create(nameof(IsLessOfIndex), typeof(bool), typeof(IsLessOrMoreIndexItemConverter));

        public int Index
        {
            get => (int)GetValue(IndexProperty);
            set => SetValue(IndexProperty, value);
        }

        public bool IsLessOfIndex
        {
            get => (bool)GetValue(IsLessOfIndexProperty);
            set => SetValue(IsLessOfIndexProperty, value);
        }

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
            return index >= 0 && (IsLessOfIndex ? index < Index : index >= Index);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public IsLessOrMoreIndexItemConverter ProvideValue(IServiceProvider serviceProvider) => this;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
