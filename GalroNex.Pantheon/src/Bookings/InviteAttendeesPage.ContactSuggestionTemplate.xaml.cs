/*
 * Builds the contact suggestion template, wiring each suggestion's selection to the page
 * container's attendee-selected command.
 */
namespace GalroNex.Pantheon.Bookings
{
	using global::Xamarin.Forms;
	using global::GalroNex.Pantheon.Common.Components.SearchWithSuggestions.ItemTemplates;

	public partial class InviteAttendeesPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.Home.InviteAttendeesViewModel>
	{
		private DataTemplate CreateContactSuggestionTemplate()
		{
			return new DataTemplate(() =>
			{
				var contactItemTemplate = new ContactItemTemplate();
				// The explicit source makes the path resolve through the container's
				// BindingContext rather than the item's own context, so selection reaches the
				// page's command.
				contactItemTemplate.SetBinding(
					ContactItemTemplate.OnSuggestionSelectedProperty,
					new Binding("BindingContext.AttendeeSelectedCommand", source: inviteAttendeePageContainer));
				return contactItemTemplate;
			});
		}
	}
}
