/*
 * Code-behind for a Xamarin.Forms page built on a generic base page typed to its view model; it
 * only loads its XAML.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
//PRODUCTS AND SERVICES
namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
	public sealed partial class EndAgreementConfirmationPage : GalroNex.Pantheon.Common.Pages.BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices.EndAgreementConfirmationPageViewModel>
	{
		#region Constructors

		public EndAgreementConfirmationPage()
		{
			// Builds the controls declared in the matching XAML, so named elements exist only
			// after this call.
			InitializeComponent();
		}
		#endregion
	}
}
