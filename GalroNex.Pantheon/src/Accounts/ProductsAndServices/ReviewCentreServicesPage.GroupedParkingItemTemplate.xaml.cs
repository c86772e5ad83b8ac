/*
 * Builds the data template for grouped parking rows on the services page. Each row takes its
 * selection lock and parking list from the page's view model rather than from its own item.
 * Colours and converters are looked up first in the page resources, then in the application
 * resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ReviewCentreServicesPage : BaseContentPage<ReviewCentreServicesPageViewModel>
    {
        private DataTemplate CreateGroupedParkingItemTemplate()
        {
            // The factory runs once for each row it realizes, so every row gets its own view.
            return new DataTemplate(() =>
            {
                var template = new GroupedParkingItemView();
                template.BackgroundColor = (Color)FindResource("LightBackgroundColor");
                // Setting source to the page and prefixing the path with BindingContext targets
                // the page's view model, so selection is only changeable while IsLastProduct is
                // false.
                template.SetBinding(
                    GroupedParkingItemView.CanChangeSelectionProperty,
                    new Binding("BindingContext.IsLastProduct", converter: (IValueConverter)FindResource("InverseBoolConverter"), source: this));
                template.SetBinding(
                    GroupedParkingItemView.ItemsListProperty,
                    new Binding("BindingContext.Parkings", source: this));
                return template;
            });
        }

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // If the key is not in the application resources either, that lookup's failure is not
            // caught here.
            return Application.Current.Resources[key];
        }
    }
}
