/*
 * Builds the item template for one group of order services: an expandable layout whose header
 * shows the group through a shared control template and whose body lists the group's services with
 * the per-service template.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderServicesPage : BaseContentPage<OrderServicesViewModel>
    {

        private DataTemplate CreateOrderServicesGroupTemplate()
        {
            // The factory runs for each realized group, so every group gets its own layout and
            // header.
            return new DataTemplate(() =>
            {
                var expandableLayout = new ExpandableLayout { StyleId = "expandableLayout" };
                // Two-way so a user toggle writes back to the group's IsExpanded.
                expandableLayout.SetBinding(ExpandableLayout.IsExpandedProperty, nameof(OrderServicesGroup.IsExpanded), BindingMode.TwoWay);

                var header = new ContentView();
                // Hands the header the group object itself for the control template to bind
                // against.
                header.SetBinding(BindingContextProperty, ".");
                header.ControlTemplate = FindControlTemplate("ExpandableHeader");
                expandableLayout.ExpandableParentView = header;

                var services = new StackLayout { Spacing = 0 };
                services.SetBinding(BindableLayout.ItemsSourceProperty, nameof(OrderServicesGroup.Services));
                BindableLayout.SetItemTemplate(services, CreateOrderServiceTemplate());
                expandableLayout.ExpandableChildView = services;

                return expandableLayout;
            });
        }

        private ControlTemplate FindControlTemplate(string key)
        {
            // Page resources are checked first so a page-level key overrides the application one,
            // whose indexer throws if the key is absent.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (ControlTemplate)value;
            }

            return (ControlTemplate)Application.Current.Resources[key];
        }

    }
}
