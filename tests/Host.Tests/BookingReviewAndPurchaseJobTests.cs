// Tests of the booking review page (its texts, the meeting host, each slot's services, recurrence), driven through the host stand-in against the backend stand-in.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>The signed-in user reviews a meeting room booking at Canary Wharf 24/7 (open round the clock).</summary>
    public sealed class BookingReviewAndPurchaseJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void TheReviewPage_ShowsTheRoomTimeAndHost_AndAChosenHostAndEachSlotsServicesGoWithTheBooking() => InLondonTime(() =>
        {
            using var phone = Phone.SignedIn();
            var review = ToReview(phone, 1, out var start);
            Assert.Contains("Dockside Room\n", review);
            Assert.Contains(", " + start + " - ", review);
            Assert.Contains("MEETING_HOST · Mr Alex Morgan", review);

            // The host list (the seeded user's contacts): a chosen one shows on the review page and goes with the booking.
            phone.Act("tap BOOKING.REVIEW_BOOKING.MEETING_HOST", "( ) Priya");
            phone.Act("tap Priya", "(*) Priya");
            phone.Act("tap PICKER.DONE", "MEETING_HOST · Priya Shah");

            // A service chosen on the review (the room's services show once the hold is made) goes with the booking too.
            phone.Act("tap BOOKING.REVIEW_BOOKING.SERVICES", "Video conference kit");
            phone.Act("tap Tea and coffee", "BOOKING.ADD_SERVICES.ADD");
            phone.Act("tap BOOKING.ADD_SERVICES.ADD", "BOOKING.ADD_SERVICES.REMOVE");
            phone.Act("tap BOOKING.ADD_SERVICES.DONE", "SERVICES · Tea and coffee");

            // Repeated the next day, the second slot's options (opened by its name) take its own services: lunch for two, with special requirements.
            var slots = RepeatDaily(phone);
            var second = Regex.Matches(slots, @"\[(\d+)\] MeetingRoom, [^\n]*\n\[\d+\] (\w{3} \d+ \w{3}) ")[1].Groups;
            var options = phone.Act("tap " + second[1].Value, "BOOKING.REVIEW_BOOKING.SERVICES ·");
            phone.Act("tap " + Regex.Match(options, @"\[(\d+)\] ▸ BOOKING.REVIEW_BOOKING.SERVICES").Groups[1].Value, "Sandwich lunch");
            var lunch = phone.Act("tap Sandwich lunch", "BOOKING.ADD_SERVICES.APPLY_TO_ALL_SLOTS"); // offered with several slots
            phone.Act("tap " + Regex.Match(lunch, @"\[(\d+)\] \[ \+ \]").Groups[1].Value, "\n2\n");
            phone.Act("type " + Regex.Match(lunch, @"\[(\d+)\] BOOKING.ADD_SERVICES.PLACEHOLDER").Groups[1].Value + " Lunch at one", "[Lunch at one]");
            phone.Act("tap BOOKING.ADD_SERVICES.ADD", "BOOKING.ADD_SERVICES.REMOVE");
            var review2 = phone.Act("tap BOOKING.ADD_SERVICES.DONE", "SERVICES · Sandwich lunch");
            Assert.Matches(@"\nTea and coffee\n\W*£4\.50\W*\nSandwich lunch\n\W*£24\.00", review2); // the payment details list each slot's service
            // The confirmation lists each slot's service, and its ex-tax line counts them (two hours with tax, £96, and £28.50 of services).
            var confirmed = phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "£124.50");
            Assert.Matches(@"ConfirmBookingPage[\s\S]*\nTea and coffee\n\W*£4\.50\W*\nSandwich lunch\n\W*£24\.00", confirmed);

            // The second booking's details, as the backend keeps them: its host, its lunch for two (£24 and tax) and the requirements.
            var home = phone.Act("tab 1", " · Canary Wharf 24/7 · " + second[2].Value + " · " + start);
            var reference = Regex.Match(home, @" · (\d+) · Canary Wharf 24/7 · " + second[2].Value).Groups[1].Value;
            var details = phone.Act("tap " + reference, "Sandwich lunch");
            Assert.Contains("Priya", details);
            Assert.DoesNotContain("Tea and coffee", details);
            var ordered = phone.Act("tap BOOKING.BOOKING_DETAILS.ADD_SERVICES", "[Lunch at one]");
            Assert.Contains("£28.80", ordered);

            // Amended to the day's last hour (clear of the other tests' hours) without touching its services, the booking
            // keeps its lunch: the review starts with it and with the booking's host, and the backend keeps it.
            phone.Act("back", "BOOKING.BOOKING_DETAILS.AMEND_BOOKING");
            phone.Act("tap BOOKING.BOOKING_DETAILS.AMEND_BOOKING", "BOOKING.MAKE_BOOKING.ROOM_TYPE · Meeting room");
            phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----");
            phone.Act("tap 23:00 - 00:00", "] [ BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY ]\n");
            phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "CENTRE_ITEM.VIEW_DETAILS");
            phone.Act("tap Canary Wharf 24/7", "BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.AMOUNT_EX_TAX");
            var amend = phone.Act("tap BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]\n");
            Assert.Contains("MEETING_HOST · Priya Shah", amend);
            Assert.Matches(@"SERVICES · Sandwich lunch[\s\S]*\nSandwich lunch\n", amend); // listed and priced
            phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "ConfirmBookingPage");
            phone.Act("back", "HomePage");
            var amended = phone.Act("tap " + reference, "Sandwich lunch");
            Assert.Contains("23:00", amended);
        });

        [Fact]
        public void AWeeklyBookingWithAnEnd_IsMade_AndItsSlotsShow() => InLondonTime(() =>
        {
            using var phone = Phone.SignedIn();
            ToReview(phone, 3, out _); // an hour after the other test's (the centre has one meeting room)
            // Weekly (the fourth type, its titles are hidden strings), every week on Mondays, ending after three bookings.
            phone.Act("tap BOOKING.REVIEW_BOOKING.RECURS", "[10] [ BOOKING.PICK_RECURRENCE.DONE ]");
            phone.Act("tap 8", "BOOKING.PICK_RECURRENCE.RECURS_EVERY");
            phone.Act("tap BOOKING.PICK_RECURRENCE.RECURS_EVERY", "---- popup RecursEveryPage ----");
            phone.Act("tap EVERYWEEK:", "WEEKRECURRENCESTRING_X"); // the picker's first offer: every week
            phone.Act("tap RECURSON:", "---- popup RecursOnDayPage ----");
            phone.Act("tap 3", "RECURS_ON_POPUP.DONE ]\n"); // Monday
            phone.Act("tap BOOKING.PICK_RECURRENCE_RECURS_ON_POPUP.DONE", "PICKER.SELECT ]\n");
            phone.Act("tap PICKER.SELECT", "PICK_RECURRENCE.DONE");
            phone.Act("tap 12", "RecurrenceEndPage ----"); // its end
            phone.Act("tap NUMBEROFINSTANCES", "NO_OF_INSTANCE_POPUP.DONE");
            phone.Act("tap +", "\n2\n");
            phone.Act("tap +", "\n3\n");
            phone.Act("tap BOOKING.PICK_RECURRENCE_NO_OF_INSTANCE_POPUP.DONE", "NUMBEROFINSTANCES · 3");
            phone.Act("tap PICKER.SELECT", "PICK_RECURRENCE.DONE ]\n");

            // The hold gets the week's repeats (from the booked day on, Mondays only) and the page lists the slots.
            var slots = phone.Act("tap BOOKING.PICK_RECURRENCE.DONE", "BOOKING.REVIEW_BOOKING.ADD_WORKSPACE");
            Assert.Equal(3, Regex.Matches(slots, @"MeetingRoom, \d+/\d+/\d+ ").Count);
        });

        [Fact]
        public void AmendingACommunityRoomBooking_ConfirmsItsOwnRoom()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "BOOKINGSMENUITEM");
            phone.Act("tap BOOKINGSMENUITEM", "Borough Room - "); // the bookings list (Home lists the first three, the other tests' first)
            phone.Act("tap Borough Room", "BOOKING.BOOKING_DETAILS.AMEND_BOOKING");
            phone.Act("tap BOOKING.BOOKING_DETAILS.AMEND_BOOKING", "BOOKING.BOOK_COMMUNITY_MEETING_ROOM.BOOK ]");
            var review = phone.Act("tap BOOKING.BOOK_COMMUNITY_MEETING_ROOM.BOOK", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]");
            Assert.Contains("Borough Room\nMon 15 Jul, 10:00 - 11:00", review);
            Assert.DoesNotContain("ADD_WORKSPACE", review); // an amendment gets no repeats
            phone.Act("type " + Regex.Match(review, @"\[(\d+)\] BOOKING.REVIEW_BOOKING.ENTER_PO_NUMBER").Groups[1].Value + " PO-8812", "[PO-8812]");
            var confirmed = phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "90010003\n");
            Assert.Contains("Borough Room", confirmed);
            Assert.DoesNotContain("Thames Room", confirmed);

            // Holding that booking, the tile's "already booked" popup offers the booking page, opened on the community room type.
            phone.Act("tab 2", "CTA.OFFICE_TYPES.CMR");
            phone.Act("tap CTA.OFFICE_TYPES.CMR", "GLOBAL_CLOSE_BUTTON");
            phone.Act("tap GLOBAL_CLOSE_BUTTON", "BOOKING.MAKE_BOOKING.ROOM_TYPE · Community meeting room");

            // The PO number the amendment was confirmed with stays with the booking: amending it again starts with it.
            phone.Act("tab 4", "BOOKINGSMENUITEM");
            phone.Act("tap BOOKINGSMENUITEM", "Borough Room - ");
            phone.Act("tap Borough Room", "BOOKING.BOOKING_DETAILS.AMEND_BOOKING");
            phone.Act("tap BOOKING.BOOKING_DETAILS.AMEND_BOOKING", "BOOKING.BOOK_COMMUNITY_MEETING_ROOM.BOOK ]");
            phone.Act("tap BOOKING.BOOK_COMMUNITY_MEETING_ROOM.BOOK", "ENTER_PO_NUMBER: [PO-8812]");
        }

        [Fact]
        public void AMeetingRoom_IsBookedForALaterDay_ItsSlotMovedThereWithTheDatePicker() => InLondonTime(() =>
        {
            using var phone = Phone.SignedIn();
            ToReview(phone, 5, out var start); // clear of the other tests' hours
            var slots = RepeatDaily(phone);

            // The first slot's day, answered in the date picker, moves it; the backend checks the room is free then.
            var later = DateTime.UtcNow.Date.AddYears(5); // after the seeded upcoming bookings, which Home lists first
            var day = Regex.Match(slots, @"\[(\d+)\] \w{3} \d+ \w{3} \d{4}\n").Groups[1].Value;
            phone.Act("answer " + later.ToString("yyyy-MM-dd"), "BOOKING.REVIEW_BOOKING.ADD_WORKSPACE");
            phone.Act("tap " + day, later.ToString("ddd d MMM yyyy", CultureInfo.InvariantCulture));
            slots = phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "MeetingRoom, " + later.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " " + start);
            var repeatRemove = Regex.Matches(slots, @"\[(\d+)\] \[ BOOKING.ADD_SERVICES.REMOVE \]")[^1].Groups[1].Value;
            phone.Act("tap " + repeatRemove, "MEETING_HOST"); // one slot left: the booking's own view again

            var confirmed = phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", later.ToString("ddd d MMM yyyy", CultureInfo.InvariantCulture) + ", " + start);
            Assert.Contains("ConfirmBookingPage", confirmed);
        });

        /// <summary>Books the hour of the slot-th start offered today; start is its start time as the slot dialog shows it.</summary>
        static string ToReview(Phone phone, int slot, out string start)
        {
            phone.Act("tap HOME.HOME_PAGE.MAKE_A_BOOKING", "SEARCH.PILL.FAVOURITE · Canary Wharf 24/7");
            phone.Act("tap Canary Wharf 24/7", "BOOKING.MAKE_BOOKING.ROOM ·");
            phone.Act("tap BOOKING.MAKE_BOOKING.ROOM_TYPE", "---- dialog: RoomType ----");
            phone.Act("tap MakeBookingViewModel_RoomTypeMeetingText", "BOOKING.MAKE_BOOKING.ROOM_TYPE · Meeting room");
            var slots = phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----");
            start = Regex.Match(slots, $@"\[{slot}\] \[ (\d\d:\d\d) - ").Groups[1].Value;
            phone.Act("tap " + slot, "] [ BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY ]\n");
            phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "CENTRE_ITEM.VIEW_DETAILS");
            phone.Act("tap Canary Wharf 24/7", "BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.AMOUNT_EX_TAX");
            return phone.Act("tap BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]\n");
        }

        /// <summary>Repeats the booking the next day (daily, two bookings); the slots are listed, each with its day.</summary>
        static string RepeatDaily(Phone phone)
        {
            phone.Act("tap BOOKING.REVIEW_BOOKING.RECURS", "[10] [ BOOKING.PICK_RECURRENCE.DONE ]");
            phone.Act("tap 4", "BOOKING.PICK_RECURRENCE.RECURS_EVERY"); // daily, the second type
            phone.Act("tap BOOKING.PICK_RECURRENCE.RECURS_EVERY", "---- popup RecursEveryPage ----");
            phone.Act("tap EVERY NTH DAYS", "PICKER.SELECT ]\n");
            phone.Act("tap PICKER.SELECT", "PICK_RECURRENCE.DONE");
            phone.Act("tap 8", "RecurrenceEndPage ----");
            phone.Act("tap NUMBEROFINSTANCES", "NO_OF_INSTANCE_POPUP.DONE");
            phone.Act("tap +", "\n2\n");
            phone.Act("tap BOOKING.PICK_RECURRENCE_NO_OF_INSTANCE_POPUP.DONE", "NUMBEROFINSTANCES · 2");
            phone.Act("tap PICKER.SELECT", "PICK_RECURRENCE.DONE ]\n");
            return phone.Act("tap BOOKING.PICK_RECURRENCE.DONE", "BOOKING.ADD_SERVICES.REMOVE");
        }

        /// <summary>The phones started in it keep London's winter time, five hours ahead from 20:00 (the fifth start offered today,
        /// which a test books, needs the day's hours up to 00:30; see BookingJobTests).</summary>
        static void InLondonTime(Action test)
        {
            var zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", DateTime.UtcNow.Hour < 20 ? "UTC" : "Etc/GMT-5");
            try
            {
                test();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
            }
        }
    }
}
