// Tests of the bookings jobs (list and filter my bookings, invite attendees), driven through the host stand-in against the backend stand-in.
using Xunit;

namespace Host.Tests
{
    /// <summary>Bookings jobs of the signed-in user (Alex Morgan of the seeded store), through the app's own screens.</summary>
    public sealed class BookingsJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ManageBookings_ListsTheUpcomingBookings_AndTheCentreFilterNarrowsThem()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "BOOKINGSMENUITEM");
            var list = phone.Act("tap BOOKINGSMENUITEM", "Thames Room - ");
            Assert.Contains("ManageBookingsPage", list);
            Assert.Contains("Borough Room - ", list);
            Assert.DoesNotContain("90010002", list); // the past booking is not upcoming

            // The sort picked applies at once: latest check-in first puts Borough Room (July) above Thames Room (June).
            phone.Act("tap SEARCH_FILTER_COMPONENT.SORT_TITLE", "SORT_POPUP.BUTTON_TEXT.DONE");
            phone.Act("tap (SORTPAGEPOPUPVMDESCENDINGSORTDIRECTIONTITLE)", "SORT_POPUP.BUTTON_TEXT.DONE");
            var sorted = phone.Act("tap SORT_POPUP.BUTTON_TEXT.DONE", "[6] ▸ Borough Room - ");
            Assert.Contains("[7] ▸ Thames Room - ", sorted);

            phone.Act("tap SEARCH_FILTER_COMPONENT.FILTER_EMPTY_TITLE (2)", "FILTER BY CENTRE"); // from today, and only own bookings: the user may not search the account's bookings
            phone.Act("tap FILTER BY CENTRE", "Manchester Spinningfields"); // the centres of the user's bookings
            phone.Act("tap Manchester Spinningfields", "FILTER_POPUP.BUTTON_TEXT.APPLY");
            phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "FilterFoldersPopupPage");
            var filtered = phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "REVISE YOUR FILTERS"); // Manchester has no upcoming booking
            Assert.Contains("FILTER_EMPTY_TITLE (3)", filtered);
            Assert.DoesNotContain("Thames Room", filtered);
        }

        [Fact]
        public void AddToCalendar_PutsTheBookingInThePhonesCalendar_AndSaysSo()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tap Thames Room", "BOOKING.BOOKING_DETAILS.ADD_TO_CALENDAR");
            var added = phone.Act("tap BOOKING.BOOKING_DETAILS.ADD_TO_CALENDAR", "BOOKING_DETAILS_PAGE_ADDED_TO_CALENDAR"); // the success toast, shown as its key
            Assert.Contains("BookingDetailsPage", added);
        }

        [Fact]
        public void InviteAttendees_SendsTheInvite_AndTheBookingKeepsTheInvitee_AndOpensForAmending()
        {
            using (var phone = Phone.SignedIn())
            {
                phone.Act("tap Thames Room", "BOOKING.BOOKING_DETAILS.ADD_ATTENDEES");
                phone.Act("tap BOOKING.BOOKING_DETAILS.ADD_ATTENDEES", "InviteAttendeesPage");
                var invite = phone.Act("type 3 guest.one@example.com", "CHANGE_LANGUAGE_PREFERENCES"); // the typed address becomes a pill
                Assert.Contains("guest.one@example.com", invite);
                Assert.DoesNotContain("CONFIRM_AND_SEND_INVITES ] (disabled)", invite);

                var details = phone.Act("tap BOOKING.INVITE_ATTENDEES_PAGE.CONFIRM_AND_SEND_INVITES", "CONFIRMATIONEMAILSENT");
                Assert.Contains("BookingDetailsPage", details);
                Assert.Contains("guest.one@example.com", details);

                var edit = phone.Act("tap BOOKING.BOOKING_DETAILS.AMEND_BOOKING", "MakeBookingPage"); // the booking goes along as BookingItem
                Assert.Contains("32 London Bridge Street", edit);
                phone.WaitFor("BOOKING.MAKE_BOOKING.ROOM_TYPE · Meeting room"); // the booking's room type, from its room configuration
            }

            // A new session reads the invitees back from the backend (GET /bookings/{id}/invite).
            using var again = Phone.SignedIn();
            var reopened = again.Act("tap Thames Room", "guest.one@example.com");
            Assert.Contains("90010001", reopened);
        }
    }
}
