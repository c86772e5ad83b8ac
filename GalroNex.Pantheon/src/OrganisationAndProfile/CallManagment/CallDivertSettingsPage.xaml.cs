/*
 * Code-behind for a compiled-XAML Xamarin.Forms page, parameterised on its view model type through
 * the generic base page.
 */
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallDivertSettingsPage : Common.Pages.BaseContentPage<Core.ViewModels.OrganisationAndProfile.CallManagment.CallDivertSettingsPageViewModel>
    {
        public CallDivertSettingsPage()
        {
            // Builds the elements declared in the page's XAML; without it the page has no content.
            InitializeComponent();
        }
    }
}
