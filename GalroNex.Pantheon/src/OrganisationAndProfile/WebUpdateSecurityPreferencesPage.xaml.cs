/*
 * Code-behind for a XAML page whose generic base page class is typed to
 * WebUpdateSecurityPreferencesPageViewModel.
 */
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    public partial class WebUpdateSecurityPreferencesPage : Common.Pages.BaseContentPage<WebUpdateSecurityPreferencesPageViewModel>
    {
        public WebUpdateSecurityPreferencesPage()
        {
            // Builds the controls declared in the page's XAML markup.
            InitializeComponent();
        }
    }
}
