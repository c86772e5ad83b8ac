using GalroNex.Pantheon.Accounts.ViewModels;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Localisation;
using GalroNex.Pantheon.Models.Models.Accounts.Response;
using Xamarin.CommunityToolkit.Extensions;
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
