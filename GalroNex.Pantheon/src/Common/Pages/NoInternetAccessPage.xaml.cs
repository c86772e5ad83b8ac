/*
 * A XAML-compiled page typed to its view model through the generic base, adding only markup
 * loading.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.Common.ViewModels;

namespace GalroNex.Pantheon.Common.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class NoInternetAccessPage : BaseContentPage<NoInternetAccessPageViewModel>
	{
		public NoInternetAccessPage()
		{
			// Builds the controls declared in the page's XAML.
			InitializeComponent();
		}
	}
}
