/*
 * Builds the data template for contact suggestions, so that selecting any suggestion runs the
 * attendee-selected command.
 */
using GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.Booking
{
    public sealed partial class InviteAttendeesPage : BaseContentPage<InviteAttendeesViewModel>
    {
        private DataTemplate CreateContactSuggestionTemplate()
        {
            return new DataTemplate(() =>
            {
                var contactTemplate = new ContactItemTemplate();
                // Setting an explicit source makes the path resolve against the container's
                // binding context, not the suggestion item, which is each created cell's own
                // binding context.
                contactTemplate.SetBinding(
                    ContactItemTemplate.OnSuggestionSelectedProperty,
                    new Binding("BindingContext.AttendeeSelectedCommand", source: inviteAttendeePageContainer));
                return contactTemplate;
            });
        }
    }
}
