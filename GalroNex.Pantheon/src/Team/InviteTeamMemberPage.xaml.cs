/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time and whose base page
 * receives its view model type.
 */
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Calendars;

namespace GalroNex.Pantheon.Team
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class InviteTeamMemberPage : BaseContentPage<InviteTeamMemberPageViewModel>
    {
        public InviteTeamMemberPage()
        {
            // Builds the elements declared in XAML, so it must run before any code uses them.
            InitializeComponent();
        }
    }
}
