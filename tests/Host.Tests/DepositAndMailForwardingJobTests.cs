// Tests of the Account tab's deposit return and mail forwarding jobs, driven through the host stand-in against the backend stand-in.
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Asking a deposit back and changing the mail forwarding address, as the seeded user (Alex Morgan).</summary>
    public sealed class DepositAndMailForwardingJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void DepositReturn_ToANewBankAccount_IsRequestedAndShownOnTheBalances()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "INVOICESANDPAYMENTS");
            var balances = phone.Act("tap INVOICESANDPAYMENTS", "[ RequestDepositReturn ]");
            Assert.Contains("London Bridge Quarter", balances);
            Assert.Contains("£3,700.00", balances);

            // The account has a kept bank account, so the app offers it first; the user adds another.
            phone.Act("tap RequestDepositReturn", "Northwind Studio Ltd ****6789");
            phone.Act("tap ACCOUNT.DEPOSIT_BALANCES.RETAINER.SELECT_RETURN_BANK_ACCOUNT.ADD_BANK_ACCOUNT_BUTTON", "KEY_IBAN: []");
            phone.Act("type 2 Northwind Studio Ltd", "KEY_ACCOUNTNAME *: [Northwind Studio Ltd]");
            phone.Act("type 5 Barclays Bank UK", "KEY_BANKNAME *: [Barclays Bank UK]");
            phone.Act("type 8 203040", "KEY_SORTCODE: [203040]");
            phone.Act("type 11 12345678", "ACCOUNT.DEPOSIT_BALANCES.RETAINER.SUBMIT ]\n");

            var requested = phone.Act("tap ACCOUNT.DEPOSIT_BALANCES.RETAINER.SUBMIT", "[ AmendBankDetailsForFullDepositReturn ]");
            Assert.Contains("DepositBalancesPage", requested);

            // Opened again, the balances come from the backend, which keeps the request.
            phone.Act("back", "INVOICESANDPAYMENTS");
            var again = phone.Act("tap INVOICESANDPAYMENTS", "[ AmendBankDetailsForFullDepositReturn ]");
            Assert.DoesNotContain("[ RequestDepositReturn ]", again);
        }

        [Fact]
        public void MailForwardingAddress_ChangingALine_IsSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "MAILFORWARDINGMENUITEM");
            phone.Act("tap MAILFORWARDINGMENUITEM", "London Bridge Quarter");
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.MANAGE", "14 Tooley Street, London");
            var edit = phone.Act("tap ACCOUNT.MAIL_FORWADING_ADDRESS.EDIT_BUTTON", "ADDRESS_LINE_1*: [14 Tooley Street]");
            Assert.Contains("CONTACT* · Alex", edit);

            phone.Act("type 7 Floor 3", "ADDRESS_LINE_2: [Floor 3]");
            var saved = phone.Act("tap ACCOUNT.MAIL_FORWADING_ADDRESS.UPDATE_BUTTON", "MAILFORWARDINGEDITEDSUCCESSFULLY");
            Assert.Contains("14 Tooley Street, Floor 3, London", saved);

            // Opened again, the details page reads the address from the backend.
            phone.Act("back", "MANAGE");
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.MANAGE", "14 Tooley Street, Floor 3, London");
        }

        [Fact]
        public void MailForwardingAddressType_Residential_IsPickedSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "MAILFORWARDINGMENUITEM");
            phone.Act("tap MAILFORWARDINGMENUITEM", "London Bridge Quarter");
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.MANAGE", "14 Tooley Street");
            phone.Act("tap ACCOUNT.MAIL_FORWADING_ADDRESS.EDIT_BUTTON", "ADDRESS_TYPE_LABEL* · ADDRESSTYPEBUSINESS");

            // The picker gets its settings and offers each address type once.
            var picker = phone.Act("tap ACCOUNT.MAIL_FORWADING_ADDRESS.ADDRESS_TYPE_LABEL*", "[ PICKER.SELECT ]");
            Assert.Contains("SingleSelectPickerPage: SELECTADDRESSTYPETEXT", picker);
            Assert.Single(Regex.Matches(picker, "ADDRESSTYPEBUSINESS"));
            phone.Act("tap ADDRESSTYPERESIDENTIAL", "(*) \n    ADDRESSTYPERESIDENTIAL");
            phone.Act("tap PICKER.SELECT", "ADDRESS_TYPE_LABEL* · ADDRESSTYPERESIDENTIAL");
            var saved = phone.Act("tap ACCOUNT.MAIL_FORWADING_ADDRESS.UPDATE_BUTTON", "MAILFORWARDINGEDITEDSUCCESSFULLY");
            Assert.Contains("MAIL_FORWARDING_CONFIGURATION_ADDRESS_TYPE_RESIDENTIAL", saved);

            // Opened again, the details page reads the address type from the backend.
            phone.Act("back", "MANAGE");
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.MANAGE", "MAIL_FORWARDING_CONFIGURATION_ADDRESS_TYPE_RESIDENTIAL");
        }
    }
}
