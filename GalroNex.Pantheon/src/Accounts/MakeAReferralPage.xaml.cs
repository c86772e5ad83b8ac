/*
 * Xamarin.Forms page whose XAML is compiled at build time and typed to MakeAReferralPageViewModel
 * through its generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MakeAReferralPage : BaseContentPage<MakeAReferralPageViewModel>
    {
        public MakeAReferralPage()
        {
            // Builds the controls declared in the XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
