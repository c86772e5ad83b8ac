/*
 * Xamarin.Forms page code-behind with its XAML compiled at build time, typed through its generic
 * base on CentreDetailsPageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public sealed partial class CentreDetailsPage : BaseContentPage<CentreDetailsPageViewModel>
    {
        public CentreDetailsPage()
        {
            // Builds the controls declared in the page's XAML; without this call the page has no
            // content.
            InitializeComponent();
        }
    }
}
