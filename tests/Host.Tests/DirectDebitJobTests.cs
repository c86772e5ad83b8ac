// Issue 24: a direct debit mandate is set up from the payment methods page, driven through the host stand-in against the backend stand-in.
using System;
using System.IO;
using Xunit;

namespace Host.Tests
{
    /// <summary>Alex Morgan sets up direct debits: a Bacs mandate for London Bridge Quarter, and Morgan Consulting's signed SEPA form for Paris Opéra.</summary>
    public sealed class DirectDebitJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void DirectDebit_AMandateIsSetUpAndShows()
        {
            WithSignedForm(phone =>
            {
                phone.Act("tab 4", "CREDITCARDONFILEMENUITEM");
                phone.Act("tap CREDITCARDONFILEMENUITEM", "· Alex Morgan"); // the company card, loaded
                phone.Act("tap icon ", "SET_UP_DIRECT_DEBIT"); // the add button; DirectDebit is offered for acc-2001
                phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_PAGE.SET_UP_DIRECT_DEBIT", "ACCOUNT_PICKER_PLACEHOLDER");
                phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.SETUP_DIRECT_DEBIT_PAGE.ACCOUNT_PICKER_PLACEHOLDER", "PICKER.SELECT");
                phone.Act("tap 2", "PICKER.SELECT ]\n"); // the first account row
                phone.Act("tap PICKER.SELECT", "London Bridge Quarter");
                phone.Act("tap GENERAL.NEXT", "(iban)\n  [11] field: []"); // the centre's bank fields, as entries
                phone.Act("type 3 Alex Morgan", "[Alex Morgan]");
                phone.Act("type 5 Barclays", "[Barclays]");
                phone.Act("type 7 203040", "[203040]");
                phone.Act("type 9 12345678", "[12345678]");
                phone.Act("tap 14", "[14] [x]"); // the instructions are confirmed
                phone.Act("tap 13", "signed.pdf");
                phone.Act("tap 15", "[ GENERAL.CONFIRM ]\n"); // a UK (Bacs) centre: no SEPA tick is asked for
                phone.Act("tap GENERAL.CONFIRM", "SUCCESS_TITLE");
                phone.Act("tap GENERAL.OK", "CREDITCARDONFILEMENUITEM");
                var wallet = phone.Act("tap CREDITCARDONFILEMENUITEM", "· Alex Morgan");
                Assert.Contains("▸ Barclays", wallet); // the new mandate
            });
        }

        [Fact]
        public void SimpleDirectDebit_TheSignedFormIsUploadedAndShows()
        {
            WithSignedForm(phone =>
            {
                phone.Act("tap NORTHWIND STUDIO LTD", "Morgan Consulting");
                phone.Act("tap Morgan Consulting", "MORGAN CONSULTING · FA-300200");
                phone.Act("tab 4", "CREDITCARDONFILEMENUITEM");
                phone.Act("tap CREDITCARDONFILEMENUITEM", "LBLNOPAYMENTSAVAILABLE");
                phone.Act("tap icon ", "SET_UP_DIRECT_DEBIT");
                phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_PAGE.SET_UP_DIRECT_DEBIT", "ACCOUNT_PICKER_PLACEHOLDER");
                phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.SETUP_DIRECT_DEBIT_PAGE.ACCOUNT_PICKER_PLACEHOLDER", "FA-300200");
                phone.Act("tap PICKER.SELECT", "Paris Opéra");
                phone.Act("tap GENERAL.NEXT", "SimpleDirectDebitPage"); // a SEPA centre: the form to print and sign
                phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_PAGE.DOWNLOAD_BUTTON_TEXT", "FR12ZZZ123456");
                phone.Act("tap PLEASEUPLOADTHECORRECTLYFILLEDDIRECTDEBITMANDATEASWORDPADORPDF", "· signed.pdf");
                phone.Act("tap GENERAL.NEXT", "SUCCESS_TITLE");
                phone.Act("tap GENERAL.OK", "CREDITCARDONFILEMENUITEM");
                var wallet = phone.Act("tap CREDITCARDONFILEMENUITEM", "LOCATIONS_LABEL");
                Assert.Contains("▸ (SimplePaymentGrid_", wallet); // the uploaded mandate
            });
        }

        /// <summary>Signs in with a signed form (signed.pdf) in the folder the phone's file picker picks from.</summary>
        static void WithSignedForm(Action<Phone> act)
        {
            var files = Directory.CreateTempSubdirectory("pantheon-files-").FullName;
            File.WriteAllText(Path.Combine(files, "signed.pdf"), "%PDF-1.4\n%%EOF\n");
            Environment.SetEnvironmentVariable("PANTHEON_HOST_FILES", files);
            try
            {
                using var phone = Phone.SignedIn();
                act(phone);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PANTHEON_HOST_FILES", null);
                Directory.Delete(files, true);
            }
        }
    }
}
