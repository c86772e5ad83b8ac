/*
 * Code-behind for a Xamarin.Forms page with compiled XAML, generic over the language-preferences
 * view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class ChangeLanguagePreferencesPage :
		BaseContentPage<ChangeLanguagePreferencesViewModel>
	{
		public ChangeLanguagePreferencesPage()
		{
			// Builds the controls declared in the page's XAML.
			InitializeComponent();
		}
	}
}
