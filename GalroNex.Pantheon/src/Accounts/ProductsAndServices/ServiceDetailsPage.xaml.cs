/*
 * Xamarin.Forms page whose layout comes from XAML compiled at build time, with
 * ServiceDetailsPageViewModel as the type argument of the shared details-page base.
 */
using GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ServiceDetailsPage : BaseDetailsPage<ServiceDetailsPageViewModel>
	{
        public ServiceDetailsPage()
		{
			// Builds the controls declared in the XAML markup; without this call the page shows
			// none of them.
			InitializeComponent();
		}
    }
}
