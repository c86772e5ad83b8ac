/*
 * Builds one row per service centre: a venue name label, and a stack of service menu items shown
 * only while the centre is expanded. Tapping the name frame flips the centre's IsExpanded flag and
 * sets the stack's visibility directly. Taps do nothing unless the BindingContext is a
 * ConfigurableServiceCentre.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ServiceSettingsItemTemplate : Grid
    {
        public ServiceSettingsItemTemplate()
        {
            InitializeComponent();

            // Binding paths are relative, so they resolve against whatever BindingContext this row
            // receives.
            Binding venueNameBinding = new Binding(nameof(GalroNex.Pantheon.Models.Models.ServiceSettings.ConfigurableServiceCentre.Name));
            ServiceVenueName.SetBinding(Label.TextProperty, venueNameBinding);

            Binding menuItemVisibilityBinding = new Binding(nameof(GalroNex.Pantheon.Models.Models.ServiceSettings.ConfigurableServiceCentre.IsExpanded),
                Xamarin.Forms.BindingMode.Default);
            ServiceMenuItems.SetBinding(StackLayout.IsVisibleProperty, menuItemVisibilityBinding);

            Binding servicesBinding = new Binding(nameof(GalroNex.Pantheon.Models.Models.ServiceSettings.ConfigurableServiceCentre.ConfigurableServices));
            ServiceMenuItems.SetBinding(BindableLayout.ItemsSourceProperty, servicesBinding);
            // Each entry in ConfigurableServices gets its own new menu item view.
            BindableLayout.SetItemTemplate(ServiceMenuItems, new DataTemplate(() => new GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates.ServiceSettingsMenuItemTemplate()));

            // Clearing first leaves the frame with exactly one tap recognizer, this handler.
            ServiceVenueNameFrame.GestureRecognizers.Clear();
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += HandleServiceExpanded;
            ServiceVenueNameFrame.GestureRecognizers.Add(tapGestureRecognizer);
        }

        void HandleServiceExpanded(Object o, EventArgs e)
        {
            if (BindingContext is GalroNex.Pantheon.Models.Models.ServiceSettings.ConfigurableServiceCentre serviceCentre)
            {
                // Toggles: an expanded centre collapses, a collapsed one expands.
                HandleServicesMenu(!serviceCentre.IsExpanded);
            }
        }

        void HandleServicesMenu(bool isExpanded)
        {
            // Setting visibility here updates the menu at once, whether or not the model raises a
            // change notification for IsExpanded.
            ServiceMenuItems.IsVisible = isExpanded;
            if (BindingContext is GalroNex.Pantheon.Models.Models.ServiceSettings.ConfigurableServiceCentre serviceCentre)
            {
                serviceCentre.IsExpanded = isExpanded;
            }
        }
    }
}
