// A direct debit mandate is set up from the payment methods page, driven through the host stand-in against the backend stand-in.
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Alex Morgan sets up a Bacs direct debit for London Bridge Quarter: from the wallet, or by centre while paying.</summary>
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
                phone.Act("tap GENERAL.CONFIRM", "14 Tooley Street, London, SE1 2QN"); // the success popup offers the account's other centre
                phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_SUCCESSFUL_PAGE.SELECT_ALL", "[4] [x]");
                phone.Act("tap GENERAL.OK", "CREDITCARDONFILEMENUITEM");
                var wallet = phone.Act("tap CREDITCARDONFILEMENUITEM", "▸ Barclays"); // the company card and the new mandates, once loaded
                Assert.Equal(2, Regex.Matches(wallet.Substring(wallet.LastIndexOf("ManagePaymentMethodsPage")), "▸ Barclays").Count); // one for each centre
            });
        }

        [Fact]
        public void DirectDebitByAccountType_ASimpleCountrysMandateIsSetUpAndShows()
        {
            BackendModesJobTests.Post("/test/direct-debit-countries?GBR=Simple"); // a Simple country: its account type is asked first
            try
            {
                WithSignedForm(phone =>
                {
                    phone.Act("tab 4", "CREDITCARDONFILEMENUITEM");
                    phone.Act("tap CREDITCARDONFILEMENUITEM", "· Alex Morgan");
                    phone.Act("tap icon ", "SET_UP_DIRECT_DEBIT");
                    phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_PAGE.SET_UP_DIRECT_DEBIT", "ACCOUNT_PICKER_PLACEHOLDER");
                    phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.SETUP_DIRECT_DEBIT_PAGE.ACCOUNT_PICKER_PLACEHOLDER", "PICKER.SELECT");
                    phone.Act("tap 2", "PICKER.SELECT ]\n");
                    phone.Act("tap PICKER.SELECT", "London Bridge Quarter");
                    phone.Act("tap GENERAL.NEXT", "AccountSelectionPage");
                    phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.ACCOUNT_SELECTION_PAGE.BUSINESS_ACCOUNT_DESCRIPTION", "[ GENERAL.NEXT ]\n");
                    phone.Act("tap GENERAL.NEXT", "(iban)\n  [11] field: []");
                    phone.Act("type 3 Alex Morgan", "[Alex Morgan]");
                    phone.Act("type 5 HSBC", "[HSBC]");
                    phone.Act("type 7 401276", "[401276]");
                    phone.Act("type 9 11223344", "[11223344]");
                    phone.Act("tap 14", "[14] [x]");
                    phone.Act("tap 13", "signed.pdf");
                    phone.Act("tap 15", "[ GENERAL.CONFIRM ]\n");
                    phone.Act("tap GENERAL.CONFIRM", "14 Tooley Street, London, SE1 2QN");
                    phone.Act("tap GENERAL.OK", "CREDITCARDONFILEMENUITEM");
                    phone.Act("tap CREDITCARDONFILEMENUITEM", "▸ HSBC"); // the new mandate, once loaded
                });
            }
            finally
            {
                BackendModesJobTests.Post("/test/direct-debit-countries?GBR=DirectDebit");
            }
        }

        [Fact]
        public void DirectDebitByCentre_AMandateIsSetUpWhilePaying_AndIsOffered()
        {
            BackendModesJobTests.Post("/test/ui-configuration?isPersonalPaymentCardsEnabled=true"); // direct debit starts with the centre
            try
            {
                WithSignedForm(phone =>
                {
                    string PayingByTheCardOnFile() // the invoice is paid: the card on file is tapped
                    {
                        phone.Act("tap INVOICESANDTRANSACTIONSMENUITEM", "£252.00");
                        var details = phone.Act("tap United Kingdom", "PAYMENT_STATUS.UNPAID");
                        phone.Act("tap " + Regex.Match(details, @"\[(\d+)\] \( \) \s*GB101-000502").Groups[1].Value, "(*)");
                        phone.Act("tap ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAY_BTN", "· Northwind Studio Ltd");
                        return phone.Act("tap •••• •••• •••• 4242", "ReplacePaymentPage");
                    }

                    phone.Act("tab 4", "INVOICESANDTRANSACTIONSMENUITEM");
                    var replace = PayingByTheCardOnFile();
                    phone.Act("tap " + Regex.Match(replace, @"\[(\d+)\] \[ icon  \]\n").Groups[1].Value, "SET_UP_DIRECT_DEBIT");
                    phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.DIRECT_DEBIT.DIRECT_DEBIT_PAGE.SET_UP_DIRECT_DEBIT", "CentreSelectionPage");
                    phone.Act("tap London Bridge Quarter", "(*) London Bridge Quarter");
                    phone.Act("tap GENERAL.NEXT", "(iban)\n  [11] field: []");
                    phone.Act("type 3 Alex Morgan", "[Alex Morgan]");
                    phone.Act("type 5 Lloyds", "[Lloyds]");
                    phone.Act("type 7 309634", "[309634]");
                    phone.Act("type 9 87654321", "[87654321]");
                    phone.Act("tap 14", "[14] [x]");
                    phone.Act("tap 13", "signed.pdf");
                    phone.Act("tap 15", "[ GENERAL.CONFIRM ]\n");
                    phone.Act("tap GENERAL.CONFIRM", "14 Tooley Street, London, SE1 2QN"); // the success popup: the account's address on its other-centre row
                    phone.Act("tap GENERAL.OK", "INVOICESANDTRANSACTIONSMENUITEM");
                    PayingByTheCardOnFile();
                    phone.WaitFor("    Lloyds"); // the new mandate, offered for paying
                });
            }
            finally
            {
                BackendModesJobTests.Post("/test/ui-configuration?isPersonalPaymentCardsEnabled=false");
            }
        }

        /// <summary>Signs in with a signed form (signed.pdf) in the folder the phone's file picker picks from.</summary>
        internal static void WithSignedForm(Action<Phone> act)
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

    /// <summary>Morgan Consulting's signed SEPA form for Paris Opéra; its own backend, as the user's account is switched.</summary>
    public sealed class SimpleDirectDebitJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void SimpleDirectDebit_TheSignedFormIsUploadedAndShows()
        {
            DirectDebitJobTests.WithSignedForm(phone =>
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
    }
}
