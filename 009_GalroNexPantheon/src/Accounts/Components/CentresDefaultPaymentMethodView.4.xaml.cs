using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.TemplateSelectors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CentresDefaultPaymentMethodView : StackLayout
    {
        /// <summary>
        /// The host must supply rows through BindableLayout.ItemsSource and a BindingContext
        /// exposing PaymentItemTappedCommand, which receives the tapped item.
        /// </summary>
        public CentresDefaultPaymentMethodView()
        {
            InitializeComponent();

            // From the hand-written InitializeComponent (CentresDefaultPaymentMethodView.xaml.cs): the
            // locations are the rows, each expanding to its payment items (the XAML's row) or placeholders.
            Resources.Add("NotZeroConverter", new IsNotZeroConverter());
            var locationItemTemplate = new DataTemplate(LoadCentreItemTemplate);
            var nestedContentTemplate = BindableLayout.GetItemTemplate(this);
            var nestedContentPlaceholderTemplate = new DataTemplate(CreatePaymentMethodItemView);
            var paymentItemTemplateSelector = new PaymentItemTemplateSelector
            {
                PlaceholderPaymentItemTemplate = nestedContentPlaceholderTemplate,
                SimplePaymentItemTemplate = nestedContentTemplate
            };
            Resources.Add("paymentItemTemplateSelector", paymentItemTemplateSelector);

            SetValue(BindableLayout.ItemTemplateProperty, locationItemTemplate);
            SetBinding(BindableLayout.ItemsSourceProperty, new Binding("DefaultPaymentLocations"));
            Spacing = 0d;
        }
    }
}
