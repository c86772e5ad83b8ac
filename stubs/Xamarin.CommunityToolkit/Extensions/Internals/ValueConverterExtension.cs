// Stand-in for Xamarin.CommunityToolkit's ValueConverterExtension (not served by any registry here): only the members this app calls.
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Xamarin.CommunityToolkit.Extensions.Internals
{
    // Lets a converter be written inline in XAML, e.g. Converter="{xct:EnumToIntConverter}".
    public abstract class ValueConverterExtension : BindableObject, IMarkupExtension<IValueConverter>
    {
        public IValueConverter ProvideValue(IServiceProvider serviceProvider) => (IValueConverter)this;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
