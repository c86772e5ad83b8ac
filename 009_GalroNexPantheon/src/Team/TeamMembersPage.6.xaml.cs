using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Team.ItemTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
    {
        private const string PersonalNameConverterKey = "PersonalNameConverter";

        /// <summary>
        /// The factory runs once per card, so every card gets its own template instance and
        /// bindings.
        /// </summary>
        private DataTemplate CreateMemberItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var memberItemTemplate = new MemberItemTemplate
                {
                    AutomationId = "MemberCardView"
                };

                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.CommandProperty,
                    new Binding("BindingContext.SelectTeamMemberCommand", source: this));
                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.ContactIdProperty,
                    new Binding("Id"));
                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.FullNameProperty,
                    new Binding("PersonalName",
                        converter: GetPersonalNameConverter(),
                        converterParameter: PersonalNameFormat.FullName));
                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.InitialsProperty,
                    new Binding("PersonalName",
                        converter: GetPersonalNameConverter(),
                        converterParameter: PersonalNameFormat.Initials));
                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.IsMenuVisibleProperty,
                    new Binding("BindingContext.CanAccessTeamMenu", source: this));
                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.IsPillVisibleProperty,
                    new Binding("IsAdmin"));
                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.MenuItemsProperty,
                    new Binding("MenuItems"));
                memberItemTemplate.SetBinding(
                    BaseMemberItemTemplate.PhotoUrlProperty,
                    new Binding("PhotoUrl"));

                return memberItemTemplate;
            });
        }

        private IValueConverter GetPersonalNameConverter()
        {
            // Page resources are checked before application resources, so a page-level converter
            // with this key takes precedence.
            if (Resources != null && Resources.TryGetValue(PersonalNameConverterKey, out var pageResource))
            {
                // A resource under this key that is not an IValueConverter yields null rather than
                // falling through to the application lookup.
                return pageResource as IValueConverter;
            }

            if (Application.Current?.Resources != null
                && Application.Current.Resources.TryGetValue(PersonalNameConverterKey, out var appResource))
            {
                return appResource as IValueConverter;
            }

            // Returning null leaves the name bindings without a converter.
            return null;
        }
    }
}
