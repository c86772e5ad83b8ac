/*
 * Code-behind for a Xamarin.Forms page typed to CentreDetailsMapPageViewModel through
 * BaseContentPage, with its XAML compiled at build time.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CentreDetailsMapPage : BaseContentPage<CentreDetailsMapPageViewModel>
    {
        public CentreDetailsMapPage()
        {
			// Builds the controls declared in XAML, so code that touches them must come after this
			// call.
			InitializeComponent();
        }
    }
}
