/*
 * Builds the card view that shows one team member inside a horizontally scrolling panel on the
 * centre-management page. Name, initials and photo are bound to the item itself. Size comes from
 * the enclosing panel, and taps are sent to the page's view model.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Search.CentreDetails.ItemTemplates;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.CentreDetails;

using Application = Xamarin.Forms.Application;

public sealed partial class ManageCentrePage : BaseContentPage<ManageCentrePageViewModel>
{
    private TeamMemberCardTemplate LoadDataTemplate()
    {
        var template = new TeamMemberCardTemplate
        {
            Margin = new Thickness(0, 0, 0, 5),
            BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"],
        };
        // PersonalName is bound twice through the same converter. The converter parameter selects
        // full-name text here and initials below, for use when no photo shows.
        template.SetBinding(TeamMemberCardTemplate.FullNameProperty, new Binding("PersonalName", converter: Application.Current.Resources["PersonalNameConverter"] as IValueConverter, converterParameter: Models.Models.Common.PersonName.PersonalNameFormat.Full));
        // Width, height and image height are read from the nearest HorizontalScrollablePanel
        // ancestor, so every card follows the panel's sizing rather than the item's.
        template.SetBinding(VisualElement.HeightRequestProperty, new Binding("ItemHeight", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(HorizontalScrollablePanel))));
        template.SetBinding(TeamMemberCardTemplate.ImageHeightProperty, new Binding("ImageHeight", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(HorizontalScrollablePanel))));
        template.SetBinding(TeamMemberCardTemplate.InitialsProperty, new Binding("PersonalName", converter: Application.Current.Resources["PersonalNameConverter"] as IValueConverter, converterParameter: Models.Models.Common.PersonName.PersonalNameFormat.Initials));
        template.SetBinding(TeamMemberCardTemplate.PhotoUrlProperty, new Binding("PhotoUrl"));
        // The item's BindingContext is the team member, so the command is reached through the
        // named page element's BindingContext instead.
        template.SetBinding(TeamMemberCardTemplate.TapCommandProperty, new Binding("BindingContext.OpenTeamMemberDetailCommand", source: FindByName("manageCentrePage")));
        template.SetBinding(VisualElement.WidthRequestProperty, new Binding("ItemWidth", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(HorizontalScrollablePanel))));
        return template;
    }
}
