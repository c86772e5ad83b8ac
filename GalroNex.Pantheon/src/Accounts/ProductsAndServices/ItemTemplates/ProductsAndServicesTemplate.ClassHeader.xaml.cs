using DryIoc;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.Abstractions.Services;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsAndServicesTemplate : Grid
    {
    }
}
