/*
 * Builds the item template for the invite page's attendee pills: each item becomes a clearable
 * pill styled from resources, showing the item's PersonalName as a full name, with a command that
 * removes that item via the page container's view model. Resources resolve from the page first,
 * then the application.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.Booking;

using Application = Xamarin.Forms.Application;

public sealed partial class InviteAttendeesPage : GalroNex.Pantheon.Common.Pages.BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Booking.InviteAttendeesViewModel>
{
    private DataTemplate CreateAttendeePillTemplate()
    {
        // The factory runs once per item, so each attendee gets its own pill instance.
        return new DataTemplate(CreateAttendeePill);
    }

    private object CreateAttendeePill()
    {
        var pill = new ClearablePill();
        pill.SetValue(View.MarginProperty, new Thickness(5d));
        pill.BackgroundColor = GetResource<Color>("LightBackgroundColor");
        pill.BorderColor = GetResource<Color>("SecondaryColor");

        // The pill's own context is the attendee, so the command is read from the named
        // container's view model instead.
        pill.SetBinding(ClearablePill.CommandProperty,
            new Binding("BindingContext.RemoveAttendeeCommand", source: this.FindByName("inviteAttendeePageContainer")));
        // "." passes the whole attendee item to the remove command.
        pill.SetBinding(ClearablePill.CommandParameterProperty, new Binding("."));

        pill.SetValue(ClearablePill.FontSizeProperty, 16d);
        pill.SetValue(VisualElement.HeightRequestProperty, 25d);
        pill.IconColor = GetResource<Color>("SecondaryColor");

        pill.SetBinding(ClearablePill.TextProperty,
            new Binding("PersonalName",
                converter: GetResource<IValueConverter>("PersonalNameConverter"),
                converterParameter: PersonalNameFormat.FullName));

        pill.TextColor = GetResource<Color>("DarkTextColor");
        return pill;
    }

    private T GetResource<T>(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return (T)value;
        }

        // Reached when the page lacks the key; a key missing here too makes the indexer throw.
        return (T)Application.Current.Resources[key];
    }
}
