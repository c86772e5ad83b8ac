// Tests of the centre jobs of a signed-in user (favourite centres, the centre page, contacting a centre), through the host against the backend stand-in.
using System;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Host.Tests
{
    /// <summary>Favourite centres and the centre page with its contact form, as Alex Morgan of the seeded store.</summary>
    public sealed class CentreJobTests : IClassFixture<Backend>
    {
        static Phone SignedIn()
        {
            var phone = Phone.SignedIn();
            phone.WaitFor("8 Rue Auber"); // the seeded favourite, Paris Opéra: Home's lists have loaded
            return phone;
        }

        /// <summary>Home's lists from a section title on.</summary>
        static string From(string screen, string title) => screen.Substring(screen.IndexOf(title, StringComparison.Ordinal));

        /// <summary>Home reloads its lists when its tab is chosen again; waits until the favourites show what is expected.</summary>
        static string ReloadHomeUntil(Phone phone, Func<string, bool> favourites)
        {
            phone.Act("tab 2", "SearchHomePage");
            phone.Act("tab 1", "HomePage");
            for (int i = 0; i < 20; i++)
            {
                var home = phone.Act("screen", "HOME.HOME_PAGE.FAVOURITE_LOCATIONS");
                if (favourites(From(home, "HOME.HOME_PAGE.FAVOURITE_LOCATIONS"))) return home;
                Thread.Sleep(500);
            }

            Assert.Fail("Home's favourite locations never showed the change");
            return null;
        }

        [Fact]
        public void ACentreFavouritedOnHome_IsListedInFavourites_AndUnfavouritingRemovesIt()
        {
            using var phone = SignedIn();
            var home = phone.WaitFor("HOME.HOME_PAGE.MY_CENTRES");
            Assert.DoesNotContain("London Bridge Quarter", From(home, "HOME.HOME_PAGE.FAVOURITE_LOCATIONS"));

            // My centres: London Bridge Quarter comes first; its heart is the first icon of the section.
            var heart = Regex.Match(From(home, "HOME.HOME_PAGE.MY_CENTRES"), @"\[(\d+)\] \[ icon glyph \]").Groups[1].Value;
            phone.Act("tap " + heart, "HomePage");
            home = ReloadHomeUntil(phone, f => f.Contains("London Bridge Quarter"));
            Assert.Contains("Paris Opéra", From(home, "HOME.HOME_PAGE.FAVOURITE_LOCATIONS"));

            // Its heart in the favourites list takes it off again.
            var favourite = Regex.Match(From(home, "HOME.HOME_PAGE.FAVOURITE_LOCATIONS"), @"London Bridge Quarter\s+\[(\d+)\] \[ icon glyph \]").Groups[1].Value;
            phone.Act("tap " + favourite, "HomePage");
            home = ReloadHomeUntil(phone, f => !f.Contains("London Bridge Quarter"));
            Assert.Contains("Paris Opéra", From(home, "HOME.HOME_PAGE.FAVOURITE_LOCATIONS"));

            // Favourited again, its centre page knows it is a favourite: the heart there takes it off (DELETE, not another POST).
            phone.Act("tap " + Regex.Match(From(home, "HOME.HOME_PAGE.MY_CENTRES"), @"\[(\d+)\] \[ icon glyph \]").Groups[1].Value, "HomePage");
            home = ReloadHomeUntil(phone, f => f.Contains("London Bridge Quarter"));
            var page = phone.Act("tap " + Regex.Match(From(home, "HOME.HOME_PAGE.MY_CENTRES"), @"\[(\d+)\] ▸\s+London Bridge Quarter").Groups[1].Value, "ManageCentrePage: London Bridge Quarter");
            for (int i = 0; i < 40 && page.Contains("(busy...)"); i++, Thread.Sleep(300)) page = phone.Act("screen", "ManageCentrePage"); // the favourite state loads last, then the loader goes
            phone.Act("tap " + Regex.Match(page, @"\[(\d+)\] \[ icon glyph \]").Groups[1].Value, "ManageCentrePage");
            phone.Act("back", "SearchHomePage");
            home = ReloadHomeUntil(phone, f => !f.Contains("London Bridge Quarter"));
            Assert.Contains("Paris Opéra", From(home, "HOME.HOME_PAGE.FAVOURITE_LOCATIONS"));
        }

        [Fact]
        public void MyCentreOnHome_OpensItsPage_AndAMessageToTheCentreIsSent()
        {
            using var phone = SignedIn();
            var home = phone.WaitFor("HOME.HOME_PAGE.MY_CENTRES");
            var centre = Regex.Match(From(home, "HOME.HOME_PAGE.MY_CENTRES"), @"\[(\d+)\] ▸\s+London Bridge Quarter").Groups[1].Value;

            // A long-term centre of the account opens its manage page, with the centre and its bookings from the backend.
            phone.Act("tap " + centre, "ManageCentrePage: London Bridge Quarter");
            var page = phone.WaitFor("CENTRE_DETAILS.MANAGE_CENTRE.NO_RECENT_BOOKINGS"); // the one past booking is in Manchester
            Assert.Contains("London Bridge Quarter · 32 London Bridge Street, London, SE1 9SG", page);
            Assert.Contains("Borough Room - ", page);

            // The administrator manages the centre's team and key contacts: a member's card opens the member, the key contacts row the centre's.
            phone.Act("tap " + Regex.Match(page, @"\[(\d+)\] ▸ AM · Alex Morgan").Groups[1].Value, "TeamMemberDetailPage: Mr Alex Morgan");
            phone.Act("back", "ManageCentrePage");
            phone.Act("tap CENTRE_DETAILS.MANAGE_CENTRE.KEY_CONTACTS", "PRIMARY_CONTACT · Alex Morgan");
            phone.Act("back", "ManageCentrePage");

            // An upcoming booking of the centre opens with its details from the backend.
            phone.Act("tap Borough Room", "BookingDetailsPage");
            phone.WaitFor("Mon 15 Jul 2030, 10:00");
            phone.Act("back", "ManageCentrePage");

            var contact = phone.Act("tap CENTRE_DETAILS.MANAGE_CENTRE.CONTACT_CENTRE", "[alex.morgan@northwind.example]");
            Assert.Contains("ContactCentrePage", contact);
            phone.WaitFor("London Bridge Quarter\n32 London Bridge Street, London, SE1 9SG"); // the centre's address under its name
            var message = Regex.Match(contact, @"\[(\d+)\] field: \[\]").Groups[1].Value;
            phone.Act($"type {message} Could we add two desks from next month?", "[Could we add two desks from next month?]");

            var sent = phone.Act("tap CENTRE_DETAILS.CONTACT_CENTRE.SEND", "ENQUIRY_TOASTENQUIRYSUCCESSFULLY");
            Assert.Contains("ManageCentrePage", sent);
        }
    }
}
