/*
 * Loads the page's XAML-defined layout and hides the navigation bar's back button.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class PendingInvitationPage : BaseContentPage<PendingInvitationPageViewModel>
    {
        public PendingInvitationPage()
        {
            InitializeComponent();
            // Takes effect only while the page is hosted in a NavigationPage.
            NavigationPage.SetHasBackButton(this, false);
        }
    }
}
