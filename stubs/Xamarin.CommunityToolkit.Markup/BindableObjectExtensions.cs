// Stand-in for Xamarin.CommunityToolkit.Markup's BindableObjectExtensions (not served by any registry here): only the members this app calls.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Markup
{
    public static class BindableObjectExtensions
    {
        public static TBindable Bind<TBindable>(
            this TBindable bindable,
            BindableProperty targetProperty,
            string path = ".",
            BindingMode mode = BindingMode.Default)
            where TBindable : BindableObject
        {
            bindable.SetBinding(targetProperty, new Binding(path, mode));
            return bindable;
        }

        public static TBindable Bind<TBindable, TSource, TDest>(
            this TBindable bindable,
            BindableProperty targetProperty,
            string path = ".",
            BindingMode mode = BindingMode.Default,
            Func<TSource, TDest> convert = null,
            Func<TDest, TSource> convertBack = null)
            where TBindable : BindableObject
        {
            bindable.SetBinding(targetProperty, new Binding(path, mode, new FuncConverter<TSource, TDest>(convert, convertBack)));
            return bindable;
        }

        sealed class FuncConverter<TSource, TDest> : IValueConverter
        {
            readonly Func<TSource, TDest> convert;
            readonly Func<TDest, TSource> convertBack;

            public FuncConverter(Func<TSource, TDest> convert, Func<TDest, TSource> convertBack)
            {
                this.convert = convert;
                this.convertBack = convertBack;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
                convert == null ? value : convert(value is TSource source ? source : default);

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
                convertBack == null ? value : convertBack(value is TDest dest ? dest : default);
        }
    }
}
