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
        }
    }
}
