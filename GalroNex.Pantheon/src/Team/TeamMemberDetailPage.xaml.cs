/*
 * Xamarin.Forms page with build-time compiled XAML, built on the generic base page typed to the
 * team member detail view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;

namespace GalroNex.Pantheon.Team
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public sealed partial class TeamMemberDetailPage : BaseContentPage<TeamMemberDetailViewModel>
    {
        public TeamMemberDetailPage()
        {
            // Named XAML elements exist only after this call, so constructor code using them must
            // come after it.
            InitializeComponent();
        }
    }
}
