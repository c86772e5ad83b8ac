// Buying a membership from Quick access, driven through the host stand-in against the backend stand-in.
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Alex Morgan buys a plan from the memberships card in Quick access.</summary>
    public sealed class MembershipPurchaseJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void AddMembership_ChoosesAPlan_AndPaysWithACard_ForTheUsersCompany()
        {
            using var phone = Phone.SignedIn();
            // A plan in a country other than the company's sets up a new company (AccountCoordinator.NavigateToCompanyDetails), and
            // Northwind's country's plan is London Bridge Quarter's, whose virtual office it holds: the user buys for Morgan Consulting (France).
            phone.Act("tap FA-300100", "Morgan Consulting");
            phone.Act("tap Morgan Consulting", "MORGAN CONSULTING · FA-300200");
            phone.Act("tab 5", "Mr Alex Morgan");
            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.MEMBERSHIPS", "PRODUCTS.UPGRADE_MEMBERSHIP_TILE.BUTTON");
            phone.Act("tap PRODUCTS.UPGRADE_MEMBERSHIP_TILE.BUTTON", "▸ France"); // the company's country
            phone.Act("tap PRODUCTS.ADD_MEMBERSHIP_PAGE.BUTTON", "AGREEMENT_LENGTH"); // the plans loaded
            phone.Act("tap Business Address", "PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CONTINUE ]\n");
            Assert.Contains("6 months", phone.Act("tap PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.AGREEMENT_LENGTH", "Month-to-month")); // the lengths' texts
            phone.Act("back", "AGREEMENT_LENGTH · 12 months");
            var review = phone.Act("tap PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CONTINUE", "€50.00"); // the activation fee; the prorated fee and so the total follow today's date
            var total = Regex.Match(review, @"CONFIRMATION_PAGE\.TOTAL\n\W*(€\d+\.\d\d)").Groups[1].Value;
            Assert.StartsWith("€", total);
            Assert.Contains("Business Address", review);
            Assert.Matches(@"PURCHASE_REVIEW_AGREEMENT_TYPE\n\W*12 months", review); // the length picked
            phone.Act("tap FaqToolbarItem", "When can I use my address?"); // the product's questions, for the plan's centre
            phone.Act("tap PRODUCTS.FREQUENTLY_ASKED_QUESTIONS_PAGE.DONE", "ReviewMembershipPurchasePage");
            phone.Act("tap PRODUCTS.REVIEW_MEMBERSHIP_PURCHASE_PAGE.REVIEW_COMPANY_DETAILS", "ADD_PAYMENT_DETAILS ]\n"); // Continue enabled

            // A card is added on the provider's page (the stand-in's); its payments stay pending unless a test approves one,
            // so the first try goes unpaid and the company details open for editing, from where the user pays again.
            phone.Act("tap PRODUCTS.PURCHASE_PRODUCT_COMPANY_DETAILS_PAGE.ADD_PAYMENT_DETAILS", "Use test card");
            phone.Act("tap Use test card 5555 5555 5555 4444", "CONTINUETOPAY ]");
            // Back from them stays on the review (it opened them once), whose edit button opens them again.
            phone.Act("back", "ADD_PAYMENT_DETAILS ]\n");
            phone.Act("tap PRODUCTS.PURCHASE_PRODUCT_COMPANY_DETAILS_PAGE.EDIT_COMPANY_DETAILS", "CONTINUETOPAY ]");
            phone.Act("type ONBOARDING.SETUP_COMPANY_ACCOUNT_PAGE.COMPANY_NAME Morgan Consulting SARL", "[Morgan Consulting SARL]"); // by its label: the error banner's row arrow now takes a number
            using var http = new HttpClient();
            Assert.True(http.PostAsync(Backend.Address + "/test/payments/approve-next", null).Result.IsSuccessStatusCode);
            phone.Act("tap CONTINUETOPAY", "Use test card");
            var confirmation = phone.Act("tap Use test card 5555 5555 5555 4444", "ProductConfirmationPage");
            Assert.Contains(total, confirmation);
            Assert.Contains("France", confirmation); // the reviewed details: the plan's country
            Assert.Contains("€50.00", confirmation); // a price line: the activation fee
            var payments = http.GetStringAsync(Backend.Address + "/test/payments").Result;
            Assert.Contains("\"status\":\"Paid\"", payments);
            Assert.Contains("\"accountId\":\"acc-2002\"", payments); // the user's company's, not a copy's

            // The company took the edited name and the picker lists no copy of it; Quick access lists the plan's centre.
            phone.Act("tab 1", "HomePage");
            var picker = phone.Act("tap FA-300200", "Morgan Consulting SARL");
            Assert.DoesNotContain("FA-300201", picker);
            phone.Act("back", "HomePage");
            phone.Act("tab 5", "QUICK_ACCESS_PAGE.VIRTUAL_OFFICES");
            Assert.Contains("Paris Opéra", phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.VIRTUAL_OFFICES", "EXPIRYDATE"));
        }

        [Fact]
        public void ANewUserWithNoCompany_SetsOneUp_AndGoesOnToThePlans()
        {
            using var phone = RegistrationJobTests.NewUserWithNoCompany("sam.buyer@example.com");
            phone.Act("tab 2", "SearchHomePage");
            phone.Act("tap PRODUCTS.UPGRADE_MEMBERSHIP_TILE.BUTTON", "MEMBERSHIPNEEDSCOMPANYSETUPPOPUP_CONFIRM ]");
            phone.Act("tap MEMBERSHIPNEEDSCOMPANYSETUPPOPUP_CONFIRM", "SetupCompanyAccountPage");
            RegistrationJobTests.TypeCompany(phone, "Lee Trading Ltd");
            // The new company's user goes on: the country, then the plans.
            phone.Act("tap CONTINUEREGISTRATION", "▸ United Kingdom"); // the new company's country
            phone.Act("tap PRODUCTS.ADD_MEMBERSHIP_PAGE.BUTTON", "AGREEMENT_LENGTH"); // the plans loaded
        }
    }

    /// <summary>Alex Morgan buys a plan in another country than his company's; a class of its own, as its backend keeps Morgan Consulting chosen.</summary>
    public sealed class MembershipPurchaseInAnotherCountryJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void AddMembership_InAnotherCountry_SetsUpTheCompanyAsTheMembershipJourney_AndPays()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tap FA-300100", "Morgan Consulting");
            phone.Act("tap Morgan Consulting", "MORGAN CONSULTING · FA-300200"); // a French company
            phone.Act("tab 2", "UPGRADE_MEMBERSHIP_TILE.BUTTON");
            phone.Act("tap PRODUCTS.UPGRADE_MEMBERSHIP_TILE.BUTTON", "▸ France");
            phone.Act("tap France", "United Kingdom");
            phone.Act("tap United Kingdom", "(*)");
            phone.Act("tap PICKER.SELECT", "▸ United Kingdom");
            phone.Act("tap PRODUCTS.ADD_MEMBERSHIP_PAGE.BUTTON", "AGREEMENT_LENGTH");
            phone.Act("tap Virtual Office", "CONTINUE ]");
            phone.Act("tap PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CONTINUE", "REVIEW_COMPANY_DETAILS ]");
            // The review hands the membership journey's flag: the company's details are filled in and the user goes on to pay.
            Assert.Contains("[Morgan Consulting]", phone.Act("tap PRODUCTS.REVIEW_MEMBERSHIP_PURCHASE_PAGE.REVIEW_COMPANY_DETAILS", "CONTINUETOPAY ]"));
            using var http = new HttpClient();
            Assert.True(http.PostAsync(Backend.Address + "/test/payments/approve-next", null).Result.IsSuccessStatusCode);
            phone.Act("tap CONTINUETOPAY", "Use test card");
            Assert.Contains("United Kingdom", phone.Act("tap Use test card 5555 5555 5555 4444", "ProductConfirmationPage"));
        }
    }
}
