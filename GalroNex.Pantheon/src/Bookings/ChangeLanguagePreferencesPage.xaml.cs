/*
 * Code-behind for a Xamarin.Forms page bound through its generic base page to
 * ChangeLanguagePreferencesViewModel, with XAML compiled at build time.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Bookings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Bookings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeLanguagePreferencesPage : BaseContentPage<ChangeLanguagePreferencesViewModel>
    {
        public ChangeLanguagePreferencesPage()
        {
            // Builds the controls declared in the page's XAML; without it the page shows nothing.
            InitializeComponent();
        }
    }
}
