// Test of ending an office agreement through business continuity, driven through the host stand-in against the backend stand-in.
using Xunit;

namespace Host.Tests
{
    /// <summary>J42's business continuity for the seeded user: agr-6001 (Office 3.12) can be waived.</summary>
    public sealed class BusinessContinuityJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void BusinessContinuity_TheFreePlanIsReviewed_AndTheEndIsConfirmed()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "PRODUCTSANDSERVICESMENUITEM");
            phone.Act("tap PRODUCTSANDSERVICESMENUITEM", "IT services");
            phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.MANAGE_ACTION", "Office 3.12");
            phone.Act("tap Office 3.12", "Alex Morgan");
            phone.Act("tap 2", "TERMINATEBUTTONNAME"); // select all
            phone.Act("tap TERMINATEBUTTONNAME", "TERMINATIONPOPUPPOSITIVEBUTTON");
            var plans = phone.Act("tap TERMINATIONPOPUPPOSITIVEBUTTON", "BUSINESS_CONTINUITY_PAGE.CONTINUE");
            Assert.Contains("Business continuity · ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.3_MONTHS_ONLY", plans);

            var review = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.CONTINUE", "ReviewBusinessContinuitySummaryPage");
            Assert.Contains("OFFICE：Office 3.12", review);
            phone.Act("tap 2", "[ GENERAL.CONFIRM ]\n"); // the terms, then Confirm is enabled
            phone.Act("tap GENERAL.CONFIRM", "EndAgreementConfirmationPage");
        }
    }
}
