/*
 * A sealed Xamarin.Forms page for product details, typed to ProductDetailsPageViewModel through
 * its generic BaseDetailsPage base.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ProductDetailsPage : BaseDetailsPage<ProductDetailsPageViewModel>
    {
        public ProductDetailsPage()
        {
            // Builds the controls declared in the page's XAML, which the XamlCompilation attribute
            // compiles at build time.
            InitializeComponent ();
        }
    }
}
