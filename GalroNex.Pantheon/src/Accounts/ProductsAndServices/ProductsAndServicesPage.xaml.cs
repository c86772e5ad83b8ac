/*
 * Code-behind for a Xamarin.Forms page bound to ProductsAndServicesPageViewModel through its
 * generic base page, with its XAML compiled at build time.
 */
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Common.Components.CustomTabs;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class ProductsAndServicesPage : BaseContentPage<ProductsAndServicesPageViewModel>
{
	#region General
	public ProductsAndServicesPage()
    {
		// Builds the controls declared in this page's XAML; without this call the page would show
		// none of them.
		InitializeComponent ();
	}
    #endregion
}
