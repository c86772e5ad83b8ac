using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ProductItemTemplate
    {
    }
}
