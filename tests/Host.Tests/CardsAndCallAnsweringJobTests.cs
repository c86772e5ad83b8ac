// Tests of unlinking a company account, company and personal payment cards, direct debit, call answering contacts and call logs, through the app's own screens.
using Xunit;

namespace Host.Tests
{
    /// <summary>The seeded user's company accounts, payment methods and call answering service.</summary>
    public sealed class CardsAndCallAnsweringJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ManageCompanies_AnAccountIsUnlinked_AndLeavesThePicker()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tap NORTHWIND STUDIO LTD", "MANAGE_COMPANIES ]");
            phone.Act("tap ACCOUNT.MANAGE_ACCOUNTS_PAGE.MANAGE_COMPANIES", "ManageAccountsPage");
            phone.WaitFor("ACCOUNT.MANAGE_ACCOUNTS_PAGE.UNLINK ]"); // Morgan Consulting's row; the current account has none
            phone.Act("tap ACCOUNT.MANAGE_ACCOUNTS_PAGE.UNLINK", "ConfirmationPopupPage");
            var unlinked = phone.Act("tap UNLINKTEXT", "ACCOUNTUNLINKED");
            Assert.DoesNotContain("Morgan Consulting", unlinked.Substring(unlinked.LastIndexOf("ACCOUNTUNLINKED")));

            phone.Act("back", "SwitchAccountsPage");
            phone.Act("back", "HomePage");
            var picker = phone.Act("tap NORTHWIND STUDIO LTD", "MANAGE_COMPANIES ]");
            Assert.DoesNotContain("Morgan Consulting", picker.Substring(picker.LastIndexOf("SwitchAccountsPage")));
        }
    }
}
