/*
 * Builds the per-member card template for the team list. Member fields bind to each card's own
 * item, while the select command and menu visibility bind through the page to its view model. The
 * name converter comes from page resources, falling back to application resources.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Team.Views;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Team;

using Application = Xamarin.Forms.Application;

///  <summary>
/// Team members page
///  </summary>
public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
{
	private const string PersonalNameConverterKey = "PersonalNameConverter";

	/// <summary>
	/// Builds the card template used for each team member in the list
	/// </summary>
	private DataTemplate CreateTeamMemberTemplate()
	{
		// Runs once per created card, so each card repeats the converter lookup.
		return new DataTemplate(() =>
		{
			var nameConverter = GetPersonalNameConverter();

			var template = new PersonalCardView
			{
				AutomationId = "PersonalCardView"
			};

			// Sourcing from the page makes the path read the page's view model, not the member
			// item.
			template.SetBinding(BaseMemberCardView.CommandProperty,
				new Binding("BindingContext.SelectTeamMemberCommand", source: this));
			template.SetBinding(BaseMemberCardView.ContactIdProperty, new Binding("Id"));
			template.SetBinding(PersonalCardView.DetailsProperty, new Binding("MemberDetails"));
			// Both name bindings read PersonalName; the converter parameter picks full name here
			// and initials below.
			template.SetBinding(BaseMemberCardView.FullNameProperty,
				new Binding("PersonalName", converter: nameConverter, converterParameter: PersonalNameFormat.FullName));
			template.SetBinding(BaseMemberCardView.InitialsProperty,
				new Binding("PersonalName", converter: nameConverter, converterParameter: PersonalNameFormat.Initials));
			template.SetBinding(BaseMemberCardView.IsMenuVisibleProperty,
				new Binding("BindingContext.CanAccessTeamMenu", source: this));
			template.SetBinding(BaseMemberCardView.IsPillVisibleProperty, new Binding("IsAdmin"));
			template.SetBinding(BaseMemberCardView.MenuItemsProperty, new Binding("MenuItems"));
			template.SetBinding(BaseMemberCardView.PhotoUrlProperty, new Binding("PhotoUrl"));

			return template;
		});
	}

	private IValueConverter GetPersonalNameConverter()
	{
		// If the page resource exists but is not a converter, null is returned without trying
		// application resources.
		if (Resources != null && Resources.TryGetValue(PersonalNameConverterKey, out var pageConverter))
		{
			return pageConverter as IValueConverter;
		}

		if (Application.Current?.Resources != null
			&& Application.Current.Resources.TryGetValue(PersonalNameConverterKey, out var appConverter))
		{
			return appConverter as IValueConverter;
		}

		return null;
	}
}
