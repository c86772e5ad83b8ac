/*
 * Builds the view for each team member suggestion and wires its selection to the page's view
 * model, so that choosing a suggestion runs the view model's SelectSuggestedTeamMemberCommand.
 */
#pragma warning disable RECS0108 // Warns about static fields in generic types
namespace GalroNex.Pantheon.Team
{
	using GalroNex.Pantheon.Common.Pages;
	using GalroNex.Pantheon.Common.Utils;
	using GalroNex.Pantheon.Core.Common.Enums;
	using GalroNex.Pantheon.Core.ViewModels.Team;
	using GalroNex.Pantheon.Models.Models.Common;
	using GalroNex.Pantheon.Models.Models.Contacts;
	using Xamarin.CommunityToolkit.ObjectModel;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
	{
		// [Line: 87, Column: 65]
		private object LoadDataTemplate()
		{
			var __item_SelectTeamMemeberItemTemplate = new global::GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates.SelectTeamMemeberItemTemplate();
			// The source is the page itself rather than the item's own BindingContext, which holds
			// the suggestion. The path therefore reaches the command through the page's
			// BindingContext, the view model.
			var __value = new Binding(@"BindingContext.SelectSuggestedTeamMemberCommand", source: this);
			__item_SelectTeamMemeberItemTemplate.SetBinding(global::GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates.SelectTeamMemeberItemTemplate.OnSuggestionSelectedProperty, __value);
			// Each call returns a new instance, so suggestions never share one view.
			return __item_SelectTeamMemeberItemTemplate;
		}
	}
}
#pragma warning restore RECS0108
