/*
 * Builds the list-row template for team members: each row is a TeamMemberViewCell whose properties
 * are bound to the matching TeamMemberModel properties of the row's item.
 */
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.ViewCells;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Contacts;
using Rg.Plugins.Popup.Extensions;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
	[XamlFilePath("Team\\TeamMembersPage.xaml")]
	public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
	{
		private DataTemplate CreateTeamMemberTemplate()
		{
			// The factory lambda runs for every cell the list creates, so each row gets its own
			// cell and bindings.
			return new DataTemplate(() =>
			{
				var cell = new TeamMemberViewCell();
				// Paths built with nameof follow model property renames and resolve against the
				// row item.
				cell.SetBinding(TeamMemberViewCell.IdProperty, nameof(TeamMemberModel.Id));
				cell.SetBinding(TeamMemberViewCell.MemberDetailsProperty, nameof(TeamMemberModel.MemberDetails));
				cell.SetBinding(TeamMemberViewCell.PersonalNameProperty, nameof(TeamMemberModel.PersonalName));
				// Name and PersonalName both show the model's PersonalName value.
				cell.SetBinding(TeamMemberViewCell.NameProperty, nameof(TeamMemberModel.PersonalName));
				cell.SetBinding(TeamMemberViewCell.IsAdminProperty, nameof(TeamMemberModel.IsAdmin));
				cell.SetBinding(TeamMemberViewCell.MenuActionsProperty, nameof(TeamMemberModel.MenuItems));
				cell.SetBinding(TeamMemberViewCell.PhotoUrlProperty, nameof(TeamMemberModel.PhotoUrl));
				return cell;
			});
		}
	}
}
