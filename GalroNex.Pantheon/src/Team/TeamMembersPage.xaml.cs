/*
 * Code-behind for a page whose base class is typed by TeamMembersPageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;

namespace GalroNex.Pantheon.Team
{
  public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
  {
    public TeamMembersPage()
    {
      // Loads the controls declared in the paired XAML markup.
      InitializeComponent();
    }
  }
}
