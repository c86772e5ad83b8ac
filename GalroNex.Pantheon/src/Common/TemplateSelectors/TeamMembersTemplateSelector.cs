/*
 * Picks a team-member row template: items whose MemberDetails is null or empty get
 * MemberItemTemplate, and all others get UserItemTemplate.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors;

public sealed class TeamMembersTemplateSelector : DataTemplateSelector
{
    public DataTemplate UserItemTemplate { get; set; }
    public DataTemplate MemberItemTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        DataTemplate dataTemplate;

        // If the item is not a TeamMemberModel, or is null, the as-cast yields null and reading
        // MemberDetails throws NullReferenceException.
        if (string.IsNullOrEmpty((item as Models.Models.Contacts.TeamMemberModel)!.MemberDetails))
        {
            dataTemplate = MemberItemTemplate;
        }
        else
        {
            dataTemplate = UserItemTemplate;
        }

        return dataTemplate;
    }
}
