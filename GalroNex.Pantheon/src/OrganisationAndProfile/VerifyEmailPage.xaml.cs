/*
 * Xamarin.Forms code-behind for a page typed by its generic base to VerifyEmailPageViewModel.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    public sealed partial class VerifyEmailPage : Common.Pages.BaseContentPage<Core.ViewModels.OrganisationAndProfile.VerifyEmailPageViewModel>
    {
        public VerifyEmailPage()
        {
            // Builds the controls declared in the page's XAML; named elements can't be used before
            // this.
            InitializeComponent();
        }
    }
}
