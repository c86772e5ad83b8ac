/*
 * Builds the item template for the team members list, where each item becomes a member card.
 * Per-member values (id, name, initials, admin pill, menu items, photo) bind to the item itself,
 * while the select command and menu visibility bind through the page's view model. Full name and
 * initials both come from the item's PersonalName, passed through the same converter with
 * different format parameters.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Team.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
    {
        private DataTemplate CreateMemberItemTemplate()
        {
            // The factory runs for each realized item, so every card gets its own bindings.
            return new DataTemplate(() =>
            {
                var memberItemTemplate = new MemberCardView
                {
                    AutomationId = "MemberCardView"
                };

                // With source set to the page, this path reads the page's view model instead of
                // the member item.
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.CommandProperty,
                    new Binding("BindingContext.SelectTeamMemberCommand", source: this));
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.ContactIdProperty,
                    new Binding("Id"));
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.FullNameProperty,
                    new Binding("PersonalName",
                        converter: GetPersonalNameConverter(),
                        converterParameter: PersonalNameFormat.FullName));
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.InitialsProperty,
                    new Binding("PersonalName",
                        converter: GetPersonalNameConverter(),
                        converterParameter: PersonalNameFormat.Initials));
                // Bound through the page, so every card shares one menu visibility value.
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.IsMenuVisibleProperty,
                    new Binding("BindingContext.CanAccessTeamMenu", source: this));
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.IsPillVisibleProperty,
                    new Binding("IsAdmin"));
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.MenuItemsProperty,
                    new Binding("MenuItems"));
                memberItemTemplate.SetBinding(
                    BaseMemberCardView.PhotoUrlProperty,
                    new Binding("PhotoUrl"));

                return memberItemTemplate;
            });
        }
    }
}
