// Test of ending an office agreement through business continuity, driven through the host stand-in against the backend stand-in.
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Business continuity for the seeded user: agr-6001 (Office 3.12) can be waived.</summary>
    public sealed class BusinessContinuityJobTests : IClassFixture<Backend>
    {
        /// <summary>Ends Office 3.12 from the products and services list; the business continuity plans show.</summary>
        internal static string OpenPlans(Phone phone)
        {
            phone.Act("tab 4", "PRODUCTSANDSERVICESMENUITEM");
            phone.Act("tap PRODUCTSANDSERVICESMENUITEM", "IT services");
            phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.MANAGE_ACTION", "Office 3.12");
            phone.Act("tap Office 3.12", "Alex Morgan");
            phone.Act("tap 2", "TERMINATEBUTTONNAME"); // select all
            phone.Act("tap TERMINATEBUTTONNAME", "TERMINATIONPOPUPPOSITIVEBUTTON");
            return phone.Act("tap TERMINATIONPOPUPPOSITIVEBUTTON", "BUSINESS_CONTINUITY_PAGE.CONTINUE ]");
        }

        [Fact]
        public void BusinessContinuity_TheFreePlanIsReviewed_AndTheEndIsConfirmed()
        {
            using var phone = Phone.SignedIn();
            var plans = OpenPlans(phone);
            Assert.Contains("Business continuity · ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.3_MONTHS_ONLY", plans);

            var review = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.CONTINUE", "ReviewBusinessContinuitySummaryPage");
            Assert.Contains("OFFICE：Office 3.12", review);
            phone.Act("tap 2", "[ GENERAL.CONFIRM ]\n"); // the terms, then Confirm is enabled
            phone.Act("tap GENERAL.CONFIRM", "EndAgreementConfirmationPage");

            // A workspace in its place: of the picker's five, "Office" alone is ticked, and it leads to the enquiry form.
            var picker = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.CONFIRMATION_PAGE.WORKSPACE_OPTION", "Virtual office");
            var ticked = phone.Act("tap " + Regex.Match(picker, @"\[(\d+)\] ▸\n\s*\[\d+\] \( \) \n\s*Office\n").Groups[1].Value, "(*) \n    Office\n");
            Assert.Single(Regex.Matches(ticked.Substring(ticked.LastIndexOf("SingleSelectPickerPage")), @"\(\*\)"));
            phone.Act("tap PICKER.SELECT", "· Office · >");
            phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.CONFIRMATION_PAGE.ADD_WORKSPACE", "SubmitEnquiryPage");

            // The virtual office that starts on 1 Jan 2032 has not ended: the expired tab lists the ended parking alone.
            phone.Act("back", "EndAgreementConfirmationPage");
            phone.Act("back", "ProductsAndServicesPage");
            var expired = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.EXPIRED", "AGREEMENTS.CATEGORY.PARKING_SPACES");
            Assert.DoesNotContain("VIRTUAL_OFFICES", expired);
        }
    }

    /// <summary>The other plan, the virtual office tier: compared with the free one, then configured (a backend of its own: the agreement ends on the way).</summary>
    public sealed class BusinessContinuityConfigureJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void BusinessContinuity_TheVirtualOfficePlanIsCompared_AndConfigured()
        {
            using var phone = Phone.SignedIn();
            var plans = BusinessContinuityJobTests.OpenPlans(phone);
            phone.Act("tap Virtual office", "COMPARE_PLANS");
            Assert.Contains("DESKSENTENCECASE\nVIRTUALOFFICE", phone.Act("tap PRODUCTS.SELECT_VIRTUAL_OFFICE_PLAN_PAGE.COMPARE_PLANS", "VIRTUALOFFICE\nIncluded\nBusiness address")); // both plans' headers, then their benefit rows
            phone.Act("tap 2", "BUSINESSCONTINUITY_PLANPRICETEXT_REGULAR"); // closed
            phone.Act("tap 8", "[8] (*)"); // the virtual office plan

            // The plan, its centre and the day after the agreement's end are configured: the price is asked for them, month-to-month.
            var configure = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.CONTINUE", "£62.10");
            Assert.Contains("START_DATE · 1 January 2032", configure);
            Assert.Contains("AGREEMENT_LENGTH · Long-term agreement", configure);
            Assert.Contains("for GBP 51.75 a month.", plans); // the page states the month's price the plan is configured at
            Assert.Contains("VIRTUALOFFICEPRORATEFEEDESCRIPTIONTOKEN\n\u200e£51.75\u200e", configure);
        }
    }
}
