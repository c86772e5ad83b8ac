/*
 * Code-behind whose only job is loading its build-time-compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ActiveProductsAndServicesView
{
	public ActiveProductsAndServicesView()
	{
		// Creates the XAML-declared elements; named elements stay null until this runs.
		InitializeComponent();
	}
}
