using System.CodeDom.Compiler;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    [XamlFilePath("Team\\TeamMembersPage.xaml")]
	public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
    {
		
		
		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private BaseContentPage<TeamMembersPageViewModel> teamMembersPage;
		
		private void __InitComponentRuntime()
		{
			this.LoadFromXaml(typeof(TeamMembersPage));
			teamMembersPage = this.FindByName<BaseContentPage<TeamMembersPageViewModel>>("teamMembersPage");
		}
	}
}
