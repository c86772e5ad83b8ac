/*
 * Code-behind for a XAML page that binds to AddPaymentMethodPageViewModel through its generic base
 * page class.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.NavigationBar;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddPaymentMethodPage : BaseContentPage<AddPaymentMethodPageViewModel>
	{
		public AddPaymentMethodPage()
		{
			// Builds the controls declared in the paired XAML; without this call the page stays
			// empty.
			InitializeComponent();
		}
	}
}
