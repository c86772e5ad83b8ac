// Buying a membership from Quick access, driven through the host stand-in against the backend stand-in.
using System.Linq;
using System.Net.Http;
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
            phone.Act("tab 5", "Mr Alex Morgan");
            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.MEMBERSHIPS", "BW00 0070 01");
            phone.Act("tap PRODUCTS.UPGRADE_MEMBERSHIP_TILE.BUTTON", "United Kingdom");
            phone.Act("tap PRODUCTS.ADD_MEMBERSHIP_PAGE.BUTTON", "AGREEMENT_LENGTH"); // the plans loaded
            // A tapped plan row is the plan reviewed: Virtual Office first, then back to Business Address.
            phone.Act("tap Virtual Office", "PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CONTINUE ]\n");
            Assert.Contains("Virtual Office - ", phone.Act("tap PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CONTINUE", "£174.34"));
            phone.Act("back", "SelectMembershipPlanPage");
            phone.Act("tap Business Address", "PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CONTINUE ]\n");
            var review = phone.Act("tap PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CONTINUE", "£97.00");
            Assert.Contains("Business Address", review);
            phone.Act("tap FaqToolbarItem", "When can I use my address?"); // the product's questions, for the plan's centre
            phone.Act("tap PRODUCTS.FREQUENTLY_ASKED_QUESTIONS_PAGE.DONE", "ReviewMembershipPurchasePage");
            phone.Act("tap PRODUCTS.REVIEW_MEMBERSHIP_PURCHASE_PAGE.REVIEW_COMPANY_DETAILS", "ADD_PAYMENT_DETAILS ]\n"); // Continue enabled

            // A card is added on the provider's page (the stand-in's); its payments stay pending unless a test approves one,
            // so the first try goes unpaid and the company details open for editing, from where the user pays again.
            phone.Act("tap PRODUCTS.PURCHASE_PRODUCT_COMPANY_DETAILS_PAGE.ADD_PAYMENT_DETAILS", "Use test card");
            phone.Act("tap Use test card 5555 5555 5555 4444", "CONTINUETOPAY ]");
            phone.Act("type 4 Northwind Studio Limited", "[Northwind Studio Limited]");
            using var http = new HttpClient();
            Assert.True(http.PostAsync(Backend.Address + "/test/payments/approve-next", null).Result.IsSuccessStatusCode);
            phone.Act("tap CONTINUETOPAY", "Use test card");
            // The purchase is the user's company's (not a copy's), and the plan is London Bridge Quarter's virtual office,
            // which the company already holds: it is refused, the approved payment left unspent.
            phone.Act("tap Use test card 5555 5555 5555 4444", "ERRORMESSAGE");
            var payments = http.GetStringAsync(Backend.Address + "/test/payments").Result;
            Assert.Contains("\"accountId\":\"acc-2001\"", payments);
            Assert.DoesNotContain("\"status\":\"Paid\"", payments);

            // The company took the edited name; the picker lists no copy of it.
            phone.Act("tab 1", "Thames Room · 90010001");
            var picker = phone.Act("tap FA-300100", "Northwind Studio Limited");
            Assert.DoesNotContain("FA-300201", picker);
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
}
