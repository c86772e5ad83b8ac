/*
 * Creates a Grid-based item template for products and services, building its layout from the XAML
 * that is compiled with this partial class.
 */
using GalroNex.Pantheon.Search.Components;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsAndServicesTemplate : Grid
    {
        public ProductsAndServicesTemplate() {
            // Builds the children declared in the XAML; without this call the Grid stays empty.
            InitializeComponent();
        }
    }
}
