using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Common.Pages;

namespace GalroNex.Pantheon.Team
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public sealed partial class InviteTeamMemberPage : BaseContentPage<InviteTeamMemberPageViewModel>
    {
        /// <summary>
        /// InitializeComponent loads the XAML layout; omitting it leaves the page empty.
        /// </summary>
        public InviteTeamMemberPage()
        {
            InitializeComponent();
        }
    }
}
