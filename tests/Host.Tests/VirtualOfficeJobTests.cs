// Buying a virtual office, driven through the host stand-in against the backend stand-in.
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Alex Morgan starts a virtual office at Manchester Spinningfields (103) from the Search tab's tile.</summary>
    public sealed class VirtualOfficeJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void TheVirtualOfficeTile_FindsACentresPlans_AndPricesTheChosenOne()
        {
            using var phone = Phone.SignedIn();
            var configure = ToConfigurePage(phone);
            Assert.Contains("ConfigureVirtualOfficePage", configure);
            Assert.Contains("PRODUCTS.VIRTUAL_OFFICE_CONFIRMATION_PAGE.TOTAL", configure);
            Assert.DoesNotContain("1 January 0001", configure); // the start date came from the agreements

            // The plan's lengths: month-to-month is the long-term agreement.
            var lengths = phone.Act("tap PRODUCTS.CONFIGURE_VIRTUAL_OFFICE_PAGE.AGREEMENT_LENGTH", "[ PICKER.SELECT ]");
            Assert.Matches(@"6-month agreement\n[\s\S]*12-month agreement\n[\s\S]*Long-term agreement\n", lengths);
        }

        [Fact]
        public void ThePricedVirtualOffice_TakesTheUsersCompany_AndACard_OnToItsPurchase()
        {
            using var phone = Phone.SignedIn();
            ToConfigurePage(phone);

            // The company step shows the user's own company, and Continue is enabled.
            var company = phone.Act("tap PRODUCTS.CONFIGURE_VIRTUAL_OFFICE_PAGE.REVIEW_COMPANY_DETAILS", "[Northwind Studio Ltd]");
            Assert.Contains("[14 Tooley Street]", company);
            // Other details are typed: the purchase's account carries them (the tax number is checked when its field is done).
            phone.Act("type 6 5 Tooley Street", "[5 Tooley Street]");
            phone.Act("type 18 GB987654321", "[GB987654321]");
            phone.Act("done 18", "[GB987654321]");
            phone.Act("tap GENERAL.YES", "(*) GENERAL.YES");
            phone.WaitFor("SIGNUP ]\n");

            // A card is added on the provider's page (the stand-in's), then the purchase is reviewed.
            phone.Act("tap SIGNUP", "Use test card");
            phone.Act("tap Use test card 5555 5555 5555 4444", "ReviewAndConfirmPurchasePage");
            var review = phone.Act("screen", "£50.00"); // the activation fee; the prorated fee and so the total follow today's date
            Assert.Contains("Manchester", review);
            var total = Regex.Match(review, @"CONFIRMATION_PAGE\.TOTAL\n\W*(£\d+\.\d\d)").Groups[1].Value;
            Assert.StartsWith("£", total);

            // The stand-in's card payments stay pending unless a test approves them: approve the next one.
            using var http = new HttpClient();
            Assert.True(http.PostAsync(Backend.Address + "/test/payments/approve-next", null).Result.IsSuccessStatusCode);
            phone.Act("tap PRODUCTS.REVIEW_CONFIRM_PURCHASE.MONTHLY_INVOICE_AGREEMENT", "[x]");
            phone.Act("tap 5", "CONFIRM ]\n");
            var confirmation = phone.Act("tap PRODUCTS.REVIEW_CONFIRM_PURCHASE.CONFIRM", "ProductConfirmationPage");
            Assert.Contains(total, confirmation);
            Assert.Contains("3 Hardman Street", confirmation); // the reviewed details: the centre's address
            var payments = http.GetStringAsync(Backend.Address + "/test/payments").Result;
            Assert.Contains("\"status\":\"Paid\"", payments);
            Assert.Contains("\"accountId\":\"acc-2001\"", payments); // bought for the user's company (Northwind), not a copy of it
            Assert.Contains("\"amount\":" + total.Substring(1), payments); // the card is charged the reviewed total

            // The bought virtual office is among the account's products: Manchester's workspaces are the coworking desk and it.
            phone.Act("tab 4", "PRODUCTSANDSERVICESMENUITEM");
            phone.Act("tap PRODUCTSANDSERVICESMENUITEM", "IT services");
            var workspaces = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.WORKSPACES (2)", "AGREEMENTS.CATEGORY.COWORKING_DESKS");
            Assert.Contains("AGREEMENTS.CATEGORY.VIRTUAL_OFFICES", workspaces);

            // The picker lists the user's company once, under its own number.
            phone.Act("tab 1", "NORTHWIND STUDIO LTD");
            var picker = phone.Act("tap NORTHWIND STUDIO LTD", "FA-300100");
            Assert.DoesNotContain("FA-300201", picker); // a copy would take the next number
        }

        [Fact]
        public void HouseRules_FromTheVirtualOfficeReview_OpenWithTheCentresText()
        {
            using var phone = Phone.SignedIn();
            ToConfigurePage(phone);
            phone.Act("tap PRODUCTS.CONFIGURE_VIRTUAL_OFFICE_PAGE.REVIEW_COMPANY_DETAILS", "[Northwind Studio Ltd]");
            phone.Act("tap GENERAL.YES", "(*) GENERAL.YES");
            phone.WaitFor("SIGNUP ]\n");
            phone.Act("tap SIGNUP", "Use test card");
            phone.Act("tap Use test card 5555 5555 5555 4444", "link: terms, conditions and house rules");
            var rules = phone.Act("tap terms, conditions and house rules", "unless ended with one month's notice.");
            Assert.Contains("TermsConditionsHouseRulesPopupPage: TERMS AND CONDITIONS", rules);
        }

        [Fact]
        public void ACentreWithoutAVirtualOfficePlan_OpensTheNotAvailablePage()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 2", "CTA.GOLDEN_TICKET.VIRTUAL_OFFICE");
            phone.Act("tap CTA.GOLDEN_TICKET.VIRTUAL_OFFICE", "SEARCH.PILL.FAVOURITE · Canary Wharf 24/7");
            phone.Act("tap Canary Wharf 24/7", "[Canary Wharf 24/7]");
            var page = phone.Act("tap BOOKING.ADD_VIRTUAL_OFFICE.SEARCH", "+44 20 7946 0500.");
            Assert.Contains("AddVirtualOfficeNotAvailablePage", page);
            Assert.Contains("in the app in United Kingdom yet.", page); // the country's name
            Assert.Contains("To buy it in United Kingdom, send us an enquiry or call our sales team on +44 20 7946 0500.", page); // and its sales number, from GET /PhoneNumbers/GBR
            Assert.Contains("[ SUBMIT_ENQUIRY_VIRTUAL_OFFICE ]", page); // the product type reaches the page
        }

        [Fact]
        public void ATypedPlace_SearchesForVirtualOffices_AndListsTheCentresNearIt()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 2", "CTA.GOLDEN_TICKET.VIRTUAL_OFFICE");
            phone.Act("tap CTA.GOLDEN_TICKET.VIRTUAL_OFFICE", "SEARCH.PILL.PREVIOUSLY_BOOKED · Manchester Spinningfields");
            phone.Act("tap Manchester Spinningfields", "[Manchester Spinningfields]"); // a centre chosen, then typed over, goes with its name
            phone.Act("type 2 Manchester", "Manchester, UK");

            // The search's request reaches the results page, which asks for the centres offering a virtual office near the place.
            var results = phone.Act("tap BOOKING.ADD_VIRTUAL_OFFICE.SEARCH", "CENTRE_ITEM.VIEW_DETAILS");
            Assert.Contains("InventorySearchResultsPage", results);
            Assert.Contains("Manchester Spinningfields", results);
            Assert.DoesNotContain("London Bridge Quarter", results);
        }

        static string ToConfigurePage(Phone phone)
        {
            phone.Act("tab 2", "CTA.GOLDEN_TICKET.VIRTUAL_OFFICE");
            phone.Act("tap CTA.GOLDEN_TICKET.VIRTUAL_OFFICE", "SEARCH.PILL.PREVIOUSLY_BOOKED · Manchester Spinningfields");
            phone.Act("tap Manchester Spinningfields", "[Manchester Spinningfields]");

            // The centre's seeded plans, from GET /products/VirtualOffice/plans.
            var plans = phone.Act("tap BOOKING.ADD_VIRTUAL_OFFICE.SEARCH", "Address, phone and office days");
            Assert.Contains("SelectVirtualOfficePlanPage", plans);
            Assert.Contains("Business Address", plans);

            // The first price of the first plan (Business Address); Continue is enabled once one is chosen.
            var price = Regex.Match(plans, @"\[(\d+)\] \( \) ").Groups[1].Value;
            phone.Act("tap " + price, "(*)");
            phone.WaitFor("SELECT_VIRTUAL_OFFICE_PLAN_PAGE.CONTINUE ]\n");

            // Its agreements and pricing: the plan's £50.00 activation fee stands in the purchase summary.
            return phone.Act("tap PRODUCTS.SELECT_VIRTUAL_OFFICE_PLAN_PAGE.CONTINUE", "£50.00");
        }
    }
}
