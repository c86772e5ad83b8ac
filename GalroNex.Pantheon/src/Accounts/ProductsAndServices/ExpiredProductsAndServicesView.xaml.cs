/*
 * Code-behind for a Xamarin.Forms view whose XAML is compiled at build time.
 */
#nullable disable
namespace GalroNex.Pantheon.Accounts.ProductsAndServices;

[Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
public partial class ExpiredProductsAndServicesView
{
    public ExpiredProductsAndServicesView()
    {
        // Loads the XAML markup; named elements stay unset until this runs.
        InitializeComponent();
    }
}
