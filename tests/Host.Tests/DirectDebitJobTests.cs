// Issue 24: a direct debit mandate is set up from the payment methods page, driven through the host stand-in against the backend stand-in.
using Xunit;

namespace Host.Tests
{
    /// <summary>Alex Morgan starts a direct debit for London Bridge Quarter: the mandate form shows the centre's bank fields as entries.</summary>
    public sealed class DirectDebitJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void DirectDebit_TheMandateFormShowsTheBankFields()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "CREDITCARDONFILEMENUITEM");
            phone.Act("tap CREDITCARDONFILEMENUITEM", "· Alex Morgan"); // the company card, loaded
            phone.Act("tap icon ", "SET_UP_DIRECT_DEBIT"); // the add button; DirectDebit is offered for acc-2001
            phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_PAGE.SET_UP_DIRECT_DEBIT", "ACCOUNT_PICKER_PLACEHOLDER");
            phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.SETUP_DIRECT_DEBIT_PAGE.ACCOUNT_PICKER_PLACEHOLDER", "PICKER.SELECT");
            phone.Act("tap 2", "PICKER.SELECT ]\n"); // the first account row
            phone.Act("tap PICKER.SELECT", "London Bridge Quarter");
            var form = phone.Act("tap GENERAL.NEXT", "(iban)\n  [11] field: []"); // the centre's bank fields, as entries
            Assert.Contains("DirectDebitPage", form);
            Assert.Contains("(sortCode)\n  [7] field: []", form);
        }
    }
}
