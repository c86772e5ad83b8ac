// Tests of Home's rebook, favourite stars, business savings, searching centres by place and the sales enquiry, through the host against the backend stand-in.
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Jobs from Home and the search tab, as Alex Morgan of the seeded store.</summary>
    public sealed class HomeAndSearchJobTests : IClassFixture<Backend>
    {
        // Manchester Spinningfields, of the recent booking, is open round the clock.
        [Fact]
        public void ARecentBooking_IsRebookedFromHome_AtItsCentreAndRoomType()
        {
            Phone.BeforeElevenPm(() =>
            {
                using var phone = Phone.SignedIn();
                var page = phone.Act("tap BOOKING.BOOKING_DETAILS.REBOOK", "ROOM_TYPE · Meeting room");
                Assert.Contains("3 Hardman Street, Manchester", page);
                if (TimeZoneInfo.ConvertTime(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("Europe/London")).Hour == 23)
                    return; // the centre's time zone is London's, whose last hour has no start left today (ExtensionsBase.GetTimePickerRange)
                phone.Act("tap BOOKING.MAKE_BOOKING.START_TIME", "---- dialog: TimeSelection ----");
                phone.Act("tap 1", "] [ BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY ]\n");
                phone.Act("tap BOOKING.MAKE_BOOKING.CHECK_AVAILABILITY", "CENTRE_ITEM.VIEW_DETAILS");
                phone.Act("tap Manchester Spinningfields", "BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT");
                var review = phone.Act("tap BOOKING.AVAILABILITY.SELECT_ROOM_TYPE.NEXT", "] [ BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING ]\n");
                Assert.Contains("£42.00", review); // an hour of Irwell Room: 35 + 20 % tax

                var confirmed = phone.Act("tap BOOKING.REVIEW_BOOKING.CONFIRM_BOOKING", "BOOKING.CONFIRM_BOOKING.ADD_TO_CALENDAR");
                Assert.Contains("Irwell Room", confirmed);
            });
        }

        /// <summary>The number of the first act on the screen that the pattern's group names.</summary>
        static string Index(string screen, string pattern) => Regex.Match(screen, pattern).Groups[1].Value;

        // The seeded favourites are Canary Wharf 24/7 and Paris Opéra; Home offers the favourites page from the fourth on.
        [Fact]
        public void TheFavouriteStars_OfTheCentrePages_AddAndRemoveFavourites()
        {
            using var phone = Phone.SignedIn();
            var home = phone.WaitFor("8 Rue Auber");
            phone.Act("tap " + Index(home, @"MY_CENTRES\s+\[(\d+)\] ▸\s+London Bridge Quarter"), "CENTRE_DETAILS.MANAGE_CENTRE.CONTACT_CENTRE");
            phone.Act("tap " + Index(phone.WaitFor("[ icon glyph ]"), @"\[(\d+)\] \[ icon glyph \]"), "ManageCentrePage");
            home = phone.Act("tab 1", "8 Rue Auber"); // the centre page opened on the search tab
            phone.Act("tap " + Index(home, @"Manchester Spinningfields\s+\[(\d+)\] \[ icon glyph \]"), "HomePage");

            for (int i = 0; i < 20 && !home.Contains("HOME.HOME_PAGE.MANAGE ]"); i++)
            {
                phone.Act("tab 2", "SearchHomePage");
                home = phone.Act("tab 1", "HOME.HOME_PAGE.FAVOURITE_LOCATIONS");
            }

            var favourites = phone.Act("tap HOME.HOME_PAGE.MANAGE", "Paris Opéra");
            phone.Act("tap " + Index(favourites, @"Paris Opéra\s+\[(\d+)\] \[ icon glyph \]"), "FavouriteLocationsPage");
            var canary = phone.Act("tap Canary Wharf 24/7", "[ \uf005 ]"); // the star fills once the favourites have loaded
            phone.Act("tap " + Index(canary, @"\[(\d+)\] \[ \uf005 \]"), "[ \uf006 ]");
            phone.Act("back", "FavouriteLocationsPage");
            phone.Act("back", "HomePage");

            var now = "";
            for (int i = 0; i < 20 && (now == "" || now.Contains("Paris Opéra") || now.Contains("Canary Wharf 24/7")); i++)
            {
                phone.Act("tab 2", "SearchHomePage");
                home = phone.Act("tab 1", "HOME.HOME_PAGE.ORDER_SERVICES");
                now = home.Substring(home.IndexOf("HOME.HOME_PAGE.FAVOURITE_LOCATIONS", StringComparison.Ordinal));
            }

            Assert.Contains("London Bridge Quarter", now);
            Assert.Contains("Manchester Spinningfields", now);
            Assert.DoesNotContain("Paris Opéra", now);
            Assert.DoesNotContain("Canary Wharf 24/7", now);
        }

        [Fact]
        public void BusinessSavings_ListTheVendorsOfBothTabs_AndATechDealOpens()
        {
            using var phone = Phone.SignedIn();
            var discounts = phone.Act("tap HOME.HOME_PAGE.VIEW_BUSINESS_SAVINGS", "20% · CloudDocs");
            Assert.DoesNotContain("COMMON.MSG_UNAUTHORIZED", discounts);

            var tech = phone.Act("tap HOME.BUSINESS_SAVINGS_PAGE.TECHNOLOGY_SAVINGS_PROGRAM", "(0Grid)"); // a vendor's logo tile
            phone.Act("tap " + Index(tech, @"\[(\d+)\] ▸ \(0Grid\)"), "(opened in the browser: https://savings.example/laptophub)");
        }

        // The place suggestions come from the stand-in of Google Places, answering from the seeded places.
        [Fact]
        public void ASearchByPlace_ListsTheCentresNearIt_AndItsMapGoesBackToTheList()
        {
            using var phone = Phone.SignedIn();
            var search = phone.Act("tab 2", "SearchHomePage");
            phone.Act("type " + Index(search, @"\[(\d+)\] EY: \[\]") + " Paris", "▸ Paris, France");
            var list = phone.Act("tap Paris, France", " Km");
            Assert.Contains("Paris Opéra", list);
            Assert.Contains("2.27 Km", list);
            Assert.DoesNotContain("London Bridge Quarter", list);

            phone.Act("tap " + Index(list, @"\[(\d+)\] \[ icon  \]"), "▸ BOOKING.MAP_PAGE.REFRESH_LIST"); // the map, no longer busy (its buttons were disabled)
            phone.Act("tap SEARCH.SEARCH_RESULTS_MAP.SHOW_LIST", "SearchForLocationPage");

            // A result's distance opens the map at that centre.
            phone.Act("tap 2.27 Km", "SearchForLocationMapPage");
            phone.WaitFor("▸ BOOKING.MAP_PAGE.REFRESH_LIST");
            phone.Act("tap SEARCH.SEARCH_RESULTS_MAP.SHOW_LIST", "SearchForLocationPage");

            // Paris Opéra's heart takes it off the favourites, and on again (the other tests keep it); Home shows each once its tab is chosen again.
            foreach (bool favourite in new[] { false, true })
            {
                phone.Act("tap " + Index(list, @"Paris Opéra\s+\[(\d+)\] \[ icon glyph \]"), "SearchForLocationPage");
                var home = phone.Act("tab 1", "HOME.HOME_PAGE.ORDER_SERVICES");
                for (int i = 0; i < 20 && home.Contains("8 Rue Auber") != favourite; i++)
                {
                    phone.Act("tab 2", "SearchHomePage");
                    home = phone.Act("tab 1", "HOME.HOME_PAGE.ORDER_SERVICES");
                }

                Assert.Equal(favourite, home.Contains("8 Rue Auber"));
                search = phone.Act("tab 2", "SearchHomePage");
                phone.Act("type " + Index(search, @"\[(\d+)\] EY: \[") + " Paris", "▸ Paris, France");
                list = phone.Act("tap Paris, France", " Km");
            }
        }

        // A guest's sign-in from the help questions rebuilds the pages under them: the results page takes back its saved centres.
        [Fact]
        public void AGuestsSearchResults_StayListed_AfterSigningInFromTheirHelpPage()
        {
            using var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.SKIP", "tabs: *Home*");
            var search = phone.Act("tab 2", "SearchHomePage");
            phone.Act("type " + Index(search, @"\[(\d+)\] EY: \[\]") + " Paris", "▸ Paris, France");
            var list = phone.Act("tap Paris, France", " Km");
            phone.Act("tap " + Index(list, @"\[(\d+)\] ▸ \(HelpToolbarButton\)"), "CTA.HELP.SEARCH_F_A_QS");
            phone.Act("tap CTA.HELP.SEARCH_F_A_QS", "ONBOARDING.SUGGEST_AUTHENTICATE_POPUP.LOGIN");
            phone.Act("tap ONBOARDING.SUGGEST_AUTHENTICATE_POPUP.LOGIN", "HelpQuestionsPage");
            phone.Act("back", "HelpCentreLandingPage");
            Assert.Contains("Paris Opéra", phone.Act("back", "==== SearchForLocationPage"));
        }

        // London Bridge Quarter is a long-term centre of the account: its search row opens the centre hub, not the centre's details.
        [Fact]
        public void ALongTermCentre_FoundBySearch_OpensItsHub()
        {
            using var phone = Phone.SignedIn();
            var search = phone.Act("tab 2", "SearchHomePage");
            phone.Act("type " + Index(search, @"\[(\d+)\] EY: \[\]") + " London", "▸ London, UK");
            phone.Act("tap London, UK", "London Bridge Quarter");
            phone.Act("tap London Bridge Quarter", "ManageCentrePage: London Bridge Quarter");
            phone.WaitFor("CENTRE_DETAILS.MANAGE_CENTRE.CONTACT_CENTRE");
        }

        [Fact]
        public void ASalesEnquiry_FromACentrePage_ReachesTheCentre()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tap Paris Opéra", "CTA.APP_BUTTONS.MAKE_ENQUIRY");
            var form = phone.Act("tap CTA.APP_BUTTONS.MAKE_ENQUIRY", "YOUR_PHONE*: [7700900123]");
            Assert.Contains("8 Rue Auber", form); // the centre in place of the search field
            Assert.DoesNotContain("UNKNOWNERRORPLEASETRYAGAINLATER", form);

            // Seven rows, none ticked; the hot desk is ticked alone and may be booked by the hour.
            Assert.Equal(7, Regex.Matches(phone.Act("tap CENTRE_DETAILS.SUBMIT_ENQUIRY_PAGE.WORKSPACE_TYPE*", "Not sure yet"), @"\( \) ").Count);
            Assert.Single(Regex.Matches(phone.Act("tap Hot desk", "(*)"), @"\(\*\)"));
            phone.Act("tap PICKER.SELECT", "WORKSPACE_TYPE* · Hot desk");
            phone.Act("tap CENTRE_DETAILS.SUBMIT_ENQUIRY_PAGE.BOOKING_DURATION", "Hourly");
            phone.Act("tap Hourly", "[ PICKER.SELECT ]\n");
            phone.Act("tap PICKER.SELECT", "BOOKING_DURATION · Hourly");
            phone.Act("tap CENTRE_DETAILS.SUBMIT_ENQUIRY_PAGE.SUBMIT_ENQUIRY", "CentreDetailsPage");

            using var http = new HttpClient { BaseAddress = new Uri(Backend.Address) };
            Assert.Contains("Enquiry from Alex Morgan", http.GetStringAsync("/test/outbox?to=opera@centres.example").Result);
        }
    }
}
