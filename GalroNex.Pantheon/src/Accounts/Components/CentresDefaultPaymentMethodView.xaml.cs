/*
 * Builds the layout's resource dictionary of converters, item templates and a template selector
 * that picks a placeholder or simple payment template, then renders one location template per
 * entry of the bound DefaultPaymentLocations.
 */
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.TemplateSelectors;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.Components
{
    public sealed partial class CentresDefaultPaymentMethodView : StackLayout
    {
        /// <summary>
        /// Every resource is registered before the item template and items source are set on the
        /// layout. Runs after the XAML's InitializeComponent, whose root field and payment row it uses.
        /// </summary>
        private void LoadLocations()
        {
            var resources = new ResourceDictionary();

            // An id that is already set is kept; only a missing one becomes "root".
            if (StyleId == null)
            {
                StyleId = "root";
            }
            root = this;
            // The dictionary is attached before it is filled, so each later Add lands in the live
            // Resources.
            Resources = resources;

            // Add throws on a key already present.
            resources.Add("NotZeroConverter", new IsNotZeroConverter());
            resources.Add("NotNullOrEmptyConverter", new Xamarin.CommunityToolkit.Converters.IsNotNullOrEmptyConverter());
            resources.Add("InvertedBoolConverter", new Xamarin.CommunityToolkit.Converters.InvertedBoolConverter());

            var locationItemTemplate = new DataTemplate(LoadCentreItemTemplate);
            resources.Add("LocationItemTemplate", locationItemTemplate);

            var nestedContentTemplate = new DataTemplate(CreateNestedContent);
            resources.Add("NestedContentTemplate", nestedContentTemplate);

            var nestedContentPlaceholderTemplate = new DataTemplate(CreatePaymentMethodItemView);
            resources.Add("NestedContentPlaceholderTemplate", nestedContentPlaceholderTemplate);

            // The selector reuses the two template instances registered just above.
            var paymentItemTemplateSelector = new PaymentItemTemplateSelector
            {
                PlaceholderPaymentItemTemplate = nestedContentPlaceholderTemplate,
                SimplePaymentItemTemplate = nestedContentTemplate
            };
            resources.Add("paymentItemTemplateSelector", paymentItemTemplateSelector);

            SetValue(BindableLayout.ItemTemplateProperty, locationItemTemplate);
            // Items follow the binding context's DefaultPaymentLocations.
            SetBinding(BindableLayout.ItemsSourceProperty, new Binding("DefaultPaymentLocations"));
            Spacing = 0d;
            // Assigns the same dictionary instance attached earlier.
            Resources = resources;
        }
    }
}
