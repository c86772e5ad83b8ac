/*
 * Declares a sealed page whose markup is compiled at build time and whose view model type goes to
 * the generic base page.
 */
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DeleteAppProfilePage : BaseContentPage<DeleteAppProfilePageViewModel>
    {
        public DeleteAppProfilePage()
        {
            // Loads the controls from the page's markup, so they exist only after this call.
            InitializeComponent();
        }
    }
}
