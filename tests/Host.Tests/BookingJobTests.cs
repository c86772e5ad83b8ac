// Test of the job "find and book a workspace", driven through the host stand-in against the backend stand-in.
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>The signed-in user books a meeting room at a seeded centre, from Home to the confirmation.</summary>
    public sealed class BookingJobTests : IClassFixture<Backend>
    {
        // The booking page offers the rest of today in slots of an hour, none after 23:00 on the phone's clock: the phone
        // keeps London's winter time (the seeded centres' offset), two hours ahead in the last hour of the day.
        // Canary Wharf 24/7, a favourite of the user, is open round the clock.
        [Fact]
        public void AMeetingRoom_IsBookedAtAFavouriteCentre_AndShowsAmongTheUpcomingBookings()
        {
            Phone.BeforeElevenPm(Book);
        }

        static void Book()
        {
            using (var phone = Phone.SignedIn())
            {
                phone.Act("tap HOME.HOME_PAGE.MAKE_A_BOOKING", "SEARCH.PILL.FAVOURITE · Canary Wharf 24/7");
                // Paris Opéra, the other favourite, offers the rest of its own day (none from 22:31 there), an hour ahead of London's
                phone.Act("tap Paris Opéra", "BOOKING.MAKE_BOOKING.ROOM ·");
                phone.Act("tap BOOKING.MAKE_BOOKING.ROOM_TYPE", "---- dialog: RoomType ----");
                phone.Act("tap MakeBookingViewModel_RoomTypeMeetingText", "BOOKING.MAKE_BOOKING.ROOM_TYPE · Meeting room");
                var paris = TimeZoneInfo.ConvertTime(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("Europe/Paris"));
                var first = Regex.Match(phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----"), @"\[1\] \[ (\d\d:\d\d) - ").Groups[1].Value;
                Assert.True(first == "" || paris.Hour == 23 || string.CompareOrdinal(first, paris.ToString("HH:mm")) >= 0, first + " offered at " + paris.ToString("HH:mm") + " in Paris");
                phone.Act("back", "] ▸ BOOKING.MAKE_BOOKING.START_TIME"); // the dialog closed: the rows are numbered again
                phone.Act("tap Canary Wharf 24/7", "BOOKING.MAKE_BOOKING.ROOM ·"); // the room row shows once the centre is loaded
                phone.Act("tap BOOKING.MAKE_BOOKING.ROOM_TYPE", "---- dialog: RoomType ----");
                phone.Act("tap MakeBookingViewModel_RoomTypeMeetingText", "BOOKING.MAKE_BOOKING.ROOM_TYPE · Meeting room");
                phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----");
                phone.Act("tap 1", "] [ BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY ]\n"); // the first slot offered; the check is enabled, no sheet open
                phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "CENTRE_ITEM.VIEW_DETAILS");
                phone.Act("tap Canary Wharf 24/7", "BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.AMOUNT_EX_TAX");
                var review = phone.Act("tap BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]\n");
                Assert.Contains("ReviewBookingPage", review);
                Assert.Contains("£48.00", review); // an hour of Dockside Room: 40 + 20 % tax

                var confirmed = phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "9001000"); // the booking's reference (the desk test may book first)
                Assert.Contains("ConfirmBookingPage", confirmed);
                Assert.Contains("Dockside Room", confirmed);
                Assert.Contains("Canary Wharf 24/7", confirmed);
            }

            using var again = Phone.SignedIn();
            again.WaitFor("Dockside Room - ");
        }

        // The coworking desks of Canary Wharf 24/7 are found and booked like a meeting room, from their own room type.
        [Fact]
        public void ACoworkingDesk_IsBookedAtCanaryWharf()
        {
            Phone.BeforeElevenPm(() =>
            {
                using var phone = Phone.SignedIn();
                phone.Act("tap HOME.HOME_PAGE.MAKE_A_BOOKING", "SEARCH.PILL.FAVOURITE · Canary Wharf 24/7");
                phone.Act("tap Canary Wharf 24/7", "BOOKING.MAKE_BOOKING.ROOM ·");
                phone.Act("tap BOOKING.MAKE_BOOKING.ROOM_TYPE", "---- dialog: RoomType ----");
                phone.Act("tap MakeBookingViewModel_RoomTypeFlexDeskText", "BOOKING.MAKE_BOOKING.ROOM_TYPE · Coworking desk");
                phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----");
                phone.Act("tap 1", "] [ BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY ]\n");
                phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "CENTRE_ITEM.VIEW_DETAILS");
                phone.Act("tap Canary Wharf 24/7", "HOME.BOOKINGS.PRODUCTYPE_14000");
                var review = phone.Act("tap BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]\n");
                Assert.Contains("Dockside Desks", review);
                Assert.Contains("£9.60", review); // an hour of a desk: 8 + 20 % tax

                var confirmed = phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "BOOKING.CONFIRM_BOOKING.ADD_TO_CALENDAR");
                Assert.Contains("ConfirmBookingPage", confirmed);
                Assert.Contains("Dockside Desks", confirmed);
            });
        }

        // A classroom training room for twelve (the picker offers up to the room's 20) is booked and lists with the other bookings.
        [Fact]
        public void ATrainingRoom_IsBookedForSeveralPeople_AndListsWithTheOtherBookings()
        {
            Phone.BeforeElevenPm(() =>
            {
                using var phone = Phone.SignedIn();
                phone.Act("tap HOME.HOME_PAGE.MAKE_A_BOOKING", "SEARCH.PILL.FAVOURITE · Canary Wharf 24/7");
                phone.Act("tap Canary Wharf 24/7", "BOOKING.MAKE_BOOKING.ROOM ·");
                phone.Act("tap BOOKING.MAKE_BOOKING.ROOM_TYPE", "---- dialog: RoomType ----");
                phone.Act("tap MakeBookingViewModel_RoomTypeTrainingRoomText", "BOOKING.MAKE_BOOKING.ROOM_TYPE · Training room");
                phone.Act("tap BOOKING.MAKE_BOOKING.ROOM_CONFIGURATION", "---- dialog: TrainingRoomConfigurationType ----");
                phone.Act("tap Classroom", "BOOKING.MAKE_BOOKING.NUMBER_OF_PEOPLE");
                phone.Act("tap BOOKING.MAKE_BOOKING.NUMBER_OF_PEOPLE", "[ 20 ]");
                phone.Act("tap 12", "NUMBER_OF_PEOPLE · 12 ·");
                phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----");
                phone.Act("tap 1", "] [ BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY ]\n");
                phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "CENTRE_ITEM.VIEW_DETAILS");
                phone.Act("tap Canary Wharf 24/7", "HOME.BOOKINGS.TRAINING_ROOM");
                phone.Act("tap BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]\n");
                phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "12 PEOPLETEXT");

                phone.Act("tab 1", "HOME.BOOKINGS.TRAINING_ROOM · 9001");
                phone.Act("tab 4", "BOOKINGSMENUITEM");
                var list = phone.Act("tap BOOKINGSMENUITEM", "HOME.BOOKINGS.TRAINING_ROOM · 9001");
                Assert.Contains("Thames Room - ", list);
            });
        }
    }
}
