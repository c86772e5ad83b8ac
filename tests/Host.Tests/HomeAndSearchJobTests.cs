// Tests of Home's rebook, favourite stars, business savings, searching centres by place and the sales enquiry, through the host against the backend stand-in.
using System;
using Xunit;

namespace Host.Tests
{
    /// <summary>Jobs from Home and the search tab, as Alex Morgan of the seeded store.</summary>
    public sealed class HomeAndSearchJobTests : IClassFixture<Backend>
    {
        // The booking page offers the rest of today up to 23:00 on the phone's clock (see BookingJobTests);
        // Manchester Spinningfields, of the recent booking, is open round the clock.
        [Fact]
        public void ARecentBooking_IsRebookedFromHome_AtItsCentreAndRoomType()
        {
            var zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", DateTime.UtcNow.Hour < 23 ? "UTC" : "Etc/GMT-2");
            try
            {
                using var phone = Phone.SignedIn();
                var page = phone.Act("tap BOOKING.BOOKING_DETAILS.REBOOK", "ROOM_TYPE · MAKEBOOKINGVIEWMODEL_ROOMTYPEFORMAT");
                Assert.Contains("3 Hardman Street, Manchester", page);
                phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----");
                phone.Act("tap 1", "] [ BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY ]\n");
                phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "CENTRE_ITEM.VIEW_DETAILS");
                phone.Act("tap Manchester Spinningfields", "BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT");
                var review = phone.Act("tap BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]\n");
                Assert.Contains("£42.00", review); // an hour of Irwell Room: 35 + 20 % tax

                var confirmed = phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "BOOKING.CONFIRM_BOOKING.ADD_TO_CALENDAR");
                Assert.Contains("Irwell Room", confirmed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
            }
        }
    }
}
