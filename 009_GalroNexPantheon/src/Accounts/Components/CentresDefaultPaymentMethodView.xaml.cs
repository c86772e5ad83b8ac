using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.TemplateSelectors;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.Components
{
    public sealed partial class CentresDefaultPaymentMethodView : StackLayout
    {
        /// <summary>
        /// Holds this instance itself; InitializeComponent points it at the view rather than at a
        /// child.
        /// </summary>
        private StackLayout root;

        public CentresDefaultPaymentMethodView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every resource is registered before the item template and items source are set on the
        /// layout.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();

            if (StyleId == null)
            {
                StyleId = "root";
            }
            root = this;
            Resources = resources;

            resources.Add("NotZeroConverter", new IsNotZeroConverter());
            resources.Add("NotNullOrEmptyConverter", new Xamarin.CommunityToolkit.Converters.IsNotNullOrEmptyConverter());
            resources.Add("InvertedBoolConverter", new Xamarin.CommunityToolkit.Converters.InvertedBoolConverter());

            var locationItemTemplate = new DataTemplate(CreateLocationItem);
            resources.Add("LocationItemTemplate", locationItemTemplate);

            var nestedContentTemplate = new DataTemplate(CreateNestedContent);
            resources.Add("NestedContentTemplate", nestedContentTemplate);

            var nestedContentPlaceholderTemplate = new DataTemplate(CreateNestedContentPlaceholder);
            resources.Add("NestedContentPlaceholderTemplate", nestedContentPlaceholderTemplate);

            var paymentItemTemplateSelector = new PaymentItemTemplateSelector
            {
                PlaceholderPaymentItemTemplate = nestedContentPlaceholderTemplate,
                SimplePaymentItemTemplate = nestedContentTemplate
            };
            resources.Add("paymentItemTemplateSelector", paymentItemTemplateSelector);

            SetValue(BindableLayout.ItemTemplateProperty, locationItemTemplate);
            SetBinding(BindableLayout.ItemsSourceProperty, new Binding("DefaultPaymentLocations"));
            Spacing = 0d;
            Resources = resources;
        }
    }
}
