/*
 * XAML page whose generic base is given CallDivertEditPhonePageViewModel; its markup is compiled
 * at build time.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class CallDivertEditPhonePage : BaseContentPage<CallDivertEditPhonePageViewModel>
	{
		/// <summary>
		/// InitializeComponent builds the controls declared in the page's XAML.
		/// </summary>
		public CallDivertEditPhonePage() { InitializeComponent(); }
	}
}
