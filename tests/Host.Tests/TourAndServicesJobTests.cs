// Tests of booking a centre tour and ordering extra centre services, through the host against the backend stand-in.
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>A tour of a favourite centre and a services enquiry from Home, as Alex Morgan of the seeded store.</summary>
    public sealed class TourAndServicesJobTests : IClassFixture<Backend>
    {
        static string Outbox(string to)
        {
            using var http = new HttpClient { BaseAddress = new Uri(Backend.Address) };
            return http.GetStringAsync("/test/outbox?to=" + to).Result;
        }

        [Fact]
        public void ATourOfAFavouriteCentre_IsBookedFromItsPage_AndTheCentreIsTold()
        {
            using var phone = Phone.SignedIn();
            phone.WaitFor("8 Rue Auber"); // the seeded favourite, Paris Opéra
            phone.Act("tap Paris Opéra", "CentreDetailsPage");
            phone.Act("tap CTA.APP_BUTTONS.BOOK_A_TOUR", "BookTourPage");
            var form = phone.WaitFor("YOUR_EMAIL*: [alex.morgan@northwind.example]"); // the centre's next free day and the contact have loaded
            Assert.Contains("8 Rue Auber, Paris, 75009, France", form);

            // The day and time: the picker offers the first free slot, which is taken.
            phone.Act("tap CENTRE_DETAILS.BOOK_A_TOUR_PAGE.START_END_TIME", "BookTourPage");
            phone.Act("tap CENTRE_DETAILS.BOOK_A_TOUR_PAGE.WORKSPACE_TYPE", "Not sure"); // the rows read as texts
            phone.Act("tap Office", "[ PICKER.SELECT ]\n");
            form = phone.Act("tap PICKER.SELECT", "WORKSPACE_TYPE* · Office");
            var info = Regex.Match(form, @"ADDITIONAL_INFORMATION\*\s+\[(\d+)\] field: \[\]").Groups[1].Value;
            phone.Act($"type {info} We would like to see the offices.", "[ CENTRE_DETAILS.BOOK_A_TOUR_PAGE.BOOK_A_TOUR ]\n");

            var sent = phone.Act("tap CENTRE_DETAILS.BOOK_A_TOUR_PAGE.BOOK_A_TOUR", "BOOKINGENQUIRYSUCCESSTITLE");
            Assert.Contains("CentreDetailsPage", sent);
            var mail = Outbox("opera@centres.example");
            Assert.Contains("CentreVisit from Alex Morgan", mail);
            Assert.Contains("We would like to see the offices. Preferred:", mail);
        }

        [Fact]
        public void ExtraServicesOrderedFromHome_ReachTheHomeCentre()
        {
            using var phone = Phone.SignedIn();
            phone.WaitFor("HOME.HOME_PAGE.ORDER_SERVICES_BUTTON");
            phone.Act("tap HOME.HOME_PAGE.ORDER_SERVICES_BUTTON", "OrderServicesPage");
            phone.WaitFor("COMPANY_ACCOUNT*: [FA-300100]"); // the catalogue, the contact and the account have loaded
            phone.Act("tap Storage", "[ ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.ENQUIRE ]\n");

            var home = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.ORDER_SERVICES_PAGE.ENQUIRE", "ORDERSERVICESTOAST_SUCCESS");
            Assert.Contains("HomePage", home);
            Assert.Contains("Alex Morgan (alex.morgan@northwind.example) asks about: svc-storage", Outbox("londonbridge@centres.example"));
        }
    }
}
