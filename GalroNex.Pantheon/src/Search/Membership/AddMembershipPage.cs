/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time, tied to
 * AddMembershipPageViewModel through its generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Membership
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddMembershipPage : BaseContentPage<AddMembershipPageViewModel>
    {
        #region Constructors

        public AddMembershipPage()
        {
            // Builds the controls declared in the page's XAML; without this call the page has no
            // content.
            this.InitializeComponent();
        }

        #endregion
    }
}
