// Test of the booking services job (add catering and similar to a booking), driven through the host stand-in against the backend stand-in.
using Xunit;

namespace Host.Tests
{
    /// <summary>Services on a booking of the signed-in user (Alex Morgan of the seeded store), through the app's own screens.</summary>
    public sealed class BookingServicesJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void AddServices_OrdersTeaAndCoffeeForFourAt10_AndTheBookingKeepsIt()
        {
            using (var phone = Phone.SignedIn())
            {
                phone.Act("tap Thames Room", "BOOKING.BOOKING_DETAILS.ADD_SERVICES");
                phone.Act("tap BOOKING.BOOKING_DETAILS.ADD_SERVICES", "Video conference kit"); // the services the centre offers
                var picker = phone.Act("tap Tea and coffee", "BOOKING.ADD_SERVICES.NUMBER_OF_PEOPLE");
                Assert.Contains("[ - ]\n5\n", picker); // one per occupant at first
                var times = phone.Act("tap BOOKINGSUMMARYPAGE_ITEM_SERVINGNAME", "10:30"); // the serving's time: the booking's half hours
                Assert.Contains("09:00", times);
                phone.Act("tap 10:00", "(*) \n    10:00");
                phone.Act("tap PICKER.SELECT", "12 Jun 2030, 10:00 · >");
                phone.Act("tap -", "[ - ]\n4\n");
                var added = phone.Act("tap BOOKING.ADD_SERVICES.ADD", "BOOKING.ADD_SERVICES.REMOVE");
                Assert.Contains("18.00", added); // 4 x 4.50

                var details = phone.Act("tap BOOKING.ADD_SERVICES.DONE", "Alex Morgan\nTea and coffee");
                Assert.Contains("BookingDetailsPage", details);
            }

            // A new session reads the ordered service back from the backend (GET /bookings/{id}).
            using var again = Phone.SignedIn();
            again.Act("tap Thames Room", "Alex Morgan\nTea and coffee");
            again.Act("tap BOOKING.BOOKING_DETAILS.ADD_SERVICES", "BOOKING.ADD_SERVICES.REMOVE");
            var reopened = again.Act("tap Tea and coffee", "BOOKING.ADD_SERVICES.NUMBER_OF_PEOPLE");
            Assert.Contains("[ - ]\n4\n", reopened);
            Assert.Contains(", 10:00 · >", reopened); // the chosen serving time (read back as a time of day)
        }
    }
}
