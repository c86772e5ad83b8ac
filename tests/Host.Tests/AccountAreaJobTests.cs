// Tests of the Account area's jobs (company address, products and services, bookings report, documents, memberships), through the app's own screens.
using Xunit;

namespace Host.Tests
{
    /// <summary>Account area jobs as the seeded user (Alex Morgan, Northwind Studio Ltd).</summary>
    public sealed class AccountAreaJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void EditsKeptAfterAPopup_TheNewAddressIsSaved_AndAServiceIsCancelled()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "COMPANYDETAILSMENUITEM");
            phone.Act("tap COMPANYDETAILSMENUITEM", "+44 20 7946 0101");
            phone.Act("tap ACCOUNT.COMPANY_DETAILS_PAGE.EDIT", "field: [2079460101]");
            phone.Act("type 7 Bristol", "field: [Bristol]");
            phone.Act("done 13", "[ ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.SAVE ]\n");
            phone.Act("tap ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.SAVE", "ACCOUNT.UPDATE_BACKDATE_POPUP.UPDATE");
            phone.Act("tap ACCOUNT.UPDATE_BACKDATE_POPUP.UPDATE", "REISSUEINVOICESACCEPT");
            var saved = phone.Act("tap REISSUEINVOICESACCEPT", "14 Tooley Street, Bristol, SE1 2QN");
            Assert.Contains("CompanyDetailsPage", saved);

            phone.Act("back", "PRODUCTSANDSERVICESMENUITEM");
            phone.Act("tap PRODUCTSANDSERVICESMENUITEM", "IT services");
            phone.Act("tap 8", "Mail handling");
            phone.Act("tap 10", "Mail forwarding (1)");
            phone.Act("tap 6", "[ DELETE ]");
            phone.Act("tap DELETE", "SERVICEDELETESECONDARYMESSAGE");
            phone.Act("tap 4", "SERVICEDELETESUCCESS");
        }
    }
}
