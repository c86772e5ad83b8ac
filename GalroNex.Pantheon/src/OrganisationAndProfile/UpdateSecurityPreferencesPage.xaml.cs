/*
 * Code-behind for a XAML-compiled page typed to its security preferences view model through the
 * generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateSecurityPreferencesPage : BaseContentPage<UpdateSecurityPreferencesPageViewModel>
    {
        public UpdateSecurityPreferencesPage()
        {
            // Builds the controls declared in the XAML; they are unavailable until this runs.
            InitializeComponent();
        }
    }
}
