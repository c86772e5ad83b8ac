// Tests of unlinking a company account, company and personal payment cards, direct debit, call answering contacts and call logs, through the app's own screens.
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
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

        [Fact]
        public void CallAnswering_AContactsDetailsAreChanged_AndShownAgain()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "SERVICESETTINGS");
            phone.Act("tap SERVICESETTINGS", "Call answering (1)");
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.MANAGE", "CallAnsweringSettingsPage");
            var row = phone.Act("tap Alex Morgan", "(con-1001ActionsMenu)"); // the contact's row opens
            phone.Act("tap " + Regex.Match(row, @"\[(\d+)\] ▸ \(con-1001ActionsMenu\)").Groups[1].Value, "BUTTONEDIT");
            phone.Act("tap BUTTONEDIT", "TRANSFER_NUMBER: [7700900123]"); // the contact, filled in
            phone.Act("tap CALL_HANDLING_STATUS", "DIRECTLY_VOICEMAIL"); // the standard plan's answer modes
            phone.Act("tap COLD_TRANSFER", "[6] [ PICKER.SELECT ]\n");
            phone.Act("tap PICKER.SELECT", "CALL_HANDLING_STATUS · ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.COLD_TRANSFER");
            phone.Act("type 6 Creative director", "[Creative director]");
            phone.Act("type 5 7700900456", "[7700900456]");
            phone.Act("done 5", "EDIT_CONTACT_DETAILS_PAGE.UPDATE ]\n"); // the number checked: update is enabled
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.EDIT_CONTACT_DETAILS_PAGE.UPDATE", "YOURSETTINGSHAVEBEENSAVED");
            var saved = phone.Act("tap Alex Morgan", "Creative director\n"); // the list, reloaded
            Assert.Contains("CallAnsweringSettingsPage", saved);
            Assert.Contains("+44 7700900456", saved);
            Assert.Contains("CONTACTS_SETTINGS_PAGE.COLD_TRANSFER", saved);

            // Edited from the contacts list, the list reads the saved contact back.
            phone.Act("tap Contacts", "Alex Morgan · Creative director");
            phone.Act("tap Alex Morgan", "[Creative director]");
            phone.Act("type 6 Art director", "[Art director]");
            phone.Act("type 5 7700900789", "[7700900789]");
            phone.Act("done 5", "EDIT_CONTACT_DETAILS_PAGE.UPDATE ]\n");
            var list = phone.Act("tap ACCOUNT.SERVICE_SETTINGS.EDIT_CONTACT_DETAILS_PAGE.UPDATE", "Alex Morgan · Art director");
            Assert.Contains("ContactsSettingsPage", list);
        }

        [Fact]
        public void CallLogs_TodaysCallIsListed_OpensAndTheReportDownloads()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "SERVICESETTINGS");
            phone.Act("tap SERVICESETTINGS", "Call answering (1)");
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.SERVICE_SETTINGS_PAGE.MANAGE", "Call answering report");
            phone.Act("tap Call answering report", "+33 1 70 36 00 11"); // the seeded call of today (the stand-in dates its calls as of today)
            phone.WaitFor("DOWNLOAD_EXCEL");
            phone.Act("tap ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.DOWNLOAD_EXCEL", "DOWNLOAD_EXCEL");
            var saved = Path.Combine(phone.Data, "Downloads", "call-logs.csv");
            for (int i = 0; i < 50 && !File.Exists(saved); i++) Thread.Sleep(200);
            Assert.Contains("Claire Dubois", File.ReadAllText(saved));

            // Filtered by the call's contact, the call is listed again.
            phone.Act("tap SEARCH_FILTER_COMPONENT.FILTER_EMPTY_TITLE", "FilterFoldersPopupPage");
            phone.Act("tap CONTACT", "( ) Alex Morgan");
            phone.Act("tap Alex Morgan", "(*) Alex Morgan");
            phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "FILTER_POPUP.BUTTON_TEXT.CLEAR");
            var filtered = phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "+33 1 70 36 00 11");
            Assert.DoesNotContain("NOSEARCHRESULTS", filtered);

            var details = phone.Act("tap +33 1 70 36 00 11", "France");
            Assert.Contains("CallLogDetailsPage", details);
            Assert.Contains("Alex Morgan", details);
            Assert.Contains("00:04:12", details);
        }

        [Fact]
        public void CompanyCards_TheCardOnFileIsEdited_AndTheListShowsIt()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "CREDITCARDONFILEMENUITEM");
            phone.Act("tap CREDITCARDONFILEMENUITEM", "· Alex Morgan"); // the company card, loaded
            phone.Act("tap •••• •••• •••• 5454", "NAME_ON_CARD: [Alex Morgan]"); // the card row; the edit page, filled from the card
            phone.Act("tap 4", "14 Tooley Street"); // the switch under USE_COMPANY_ACCOUNT: the company's address as billing address
            phone.Act("type 2 A Morgan", "[A Morgan]");
            var edited = phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.EDIT_CARD_PAGE.UPDATE", "CARDMANAGEMENTUPDATESUCCESSFULMESSAGE");
            Assert.Contains("ManagePaymentMethodsPage", edited);
            phone.WaitFor("· A Morgan\n");

            // Manchester has no default card: the card is made its default (shown once the list is pulled again).
            phone.Act("tap London Bridge Quarter", "LBLDEFAULTPAYMENTMETHODREMOVED"); // the country's centres open
            phone.Act("tap LBLDEFAULTPAYMENTMETHODREMOVED", "ReplacePaymentPage");
            var chosen = phone.Act("tap •••• ••••", "(*)");
            phone.Act("tap " + Regex.Match(chosen, @"\[(\d+)\] \[ icon  \]\n").Groups[1].Value, "ManagePaymentMethodsPage"); // confirm
            phone.Act("tap refresh", "Manchester Spinningfields ·");
            var defaults = phone.Act("tap London Bridge Quarter", "Manchester Spinningfields ·");
            Assert.DoesNotContain("LBLDEFAULTPAYMENTMETHODREMOVED", defaults.Substring(defaults.LastIndexOf("LOCATIONS_LABEL")));

            // Adding a payment method offers a card.
            phone.Act("tap " + Regex.Match(defaults, @"\[(\d+)\] \[ icon  \]\n").Groups[1].Value, "ACCOUNT.ADD_PAYMENT_METHOD_PAGE.ADD_CREDIT_DEBIT_CARD");
            phone.Act("back", "ManagePaymentMethodsPage");

            // Paying an invoice, the card on file is tapped: the replace page lists the company's cards.
            phone.Act("back", "INVOICESANDTRANSACTIONSMENUITEM");
            phone.Act("tap INVOICESANDTRANSACTIONSMENUITEM", "£252.00");
            var details = phone.Act("tap United Kingdom", "PAYMENT_STATUS.UNPAID");
            phone.Act("tap " + Regex.Match(details, @"\[(\d+)\] \( \) \s*GB101-000502").Groups[1].Value, "(*)");
            phone.Act("tap ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAY_BTN", "· Northwind Studio Ltd");
            phone.Act("tap •••• ••••", "ReplacePaymentPage");
            phone.WaitFor("(*) \n    •••• ••••");
        }

        [Fact]
        public void CompanyCards_ACardIsAddedOnTheProvidersPage_AndDeleted()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "CREDITCARDONFILEMENUITEM");
            var list = phone.Act("tap CREDITCARDONFILEMENUITEM", "LOCATIONS_LABEL");
            phone.Act("tap " + Regex.Match(list, @"\[(\d+)\] \[ icon  \]\n").Groups[1].Value, "ADD_CREDIT_DEBIT_CARD");
            phone.Act("tap ACCOUNT.ADD_PAYMENT_METHOD_PAGE.ADD_CREDIT_DEBIT_CARD", "USE_COMPANY_ACCOUNT");
            phone.Act("type Town/City Leeds", "[Leeds]");
            phone.Act("type Town/City ", "ENTERPOSTTOWNCITYVALIDATIONERROR"); // emptied, it shows its error
            phone.Act("tap 2", "14 Tooley Street"); // the company's address as billing address
            phone.Act("tap Next", "Use test card"); // the provider's page (the stand-in's)
            phone.Act("tap Use test card 5555 5555 5555 4444", "HomePage"); // the card is captured and added

            phone.Act("tab 4", "CREDITCARDONFILEMENUITEM");
            var cards = phone.Act("tap CREDITCARDONFILEMENUITEM", "· Test Holder"); // the new card, listed
            phone.Act("tap •••• •••• •••• 4444", "ADDRESS_LINE_1: [14 Tooley Street]"); // its edit page: the billing address it was added with
            phone.Act("back", "· Test Holder");
            phone.Act("tap " + Regex.Match(cards, @"Test Holder\n\[(\d+)\]").Groups[1].Value, "COMMON_REMOVE_BUTTON"); // its remove button: not a default, it may go
            var left = phone.Act("tap COMMON_REMOVE_BUTTON", "· Northwind Studio Ltd");
            Assert.DoesNotContain("Test Holder", left.Substring(left.LastIndexOf("ManagePaymentMethodsPage")));
        }
    }

    /// <summary>Personal payment cards are on for this class's backend: a personal card is added, made primary and edited from My profile, and the other card removed.</summary>
    public sealed class PersonalCardsJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void PersonalCards_ACardIsAdded_MadePrimary_Edited_AndTheOtherRemoved()
        {
            BackendModesJobTests.Post("/test/ui-configuration?isPersonalPaymentCardsEnabled=true");
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            var profile = phone.Act("tap AM", "ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT");
            var row = Regex.Match(profile, @"\[(\d+)\] ▸ [^\n]* · ›\n\[\d+\] ▸ ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT").Groups[1].Value;
            var list = phone.Act("tap " + row, "•••• •••• •••• 5454"); // the personal card alone: the company card is not listed
            Assert.DoesNotContain("4242", list.Substring(list.LastIndexOf("PersonalPaymentMethodsPage")));

            phone.Act("tap " + Regex.Match(list, @"\[(\d+)\] \[ icon  \]\n").Groups[1].Value, "Use test card");
            phone.Act("tap Use test card 5555 5555 5555 4444", "Test Holder"); // added as a personal card, back on the list
            phone.Act("tap ACCOUNT.PERSONAL_PAYMENT_METHODS.SET_AS_DEFAULT_BUTTON", "SET_DEFAULT_CARD_SUCCSESS_TOAST_MESSAGE");
            phone.WaitFor("4444\n  Test Holder\n  EXPIRED 12/30\n  DEFAULTPAYMENT");

            phone.Act("tap ACCOUNT.PERSONAL_PAYMENT_METHODS.CARD_EDIT_BUTTON", "NAME_ON_CARD: [Test Holder]"); // the primary card's, first
            phone.Act("tap 4", "14 Tooley Street"); // the company's address as billing address
            phone.Act("type 2 T Holder", "[T Holder]");
            phone.Act("tap ACCOUNT.BILLING_AND_PAYMENTS.EDIT_CARD_PAGE.UPDATE", "CARDMANAGEMENTUPDATESUCCESSFULMESSAGE");
            var edited = phone.WaitFor("4444\n  T Holder\n");

            // The other card is removed.
            phone.Act("tap " + Regex.Match(edited, @"5454\n(?:.*\n)*?\s*\[(\d+)\] \[ ACCOUNT.PERSONAL_PAYMENT_METHODS.CARD_REMOVE_BUTTON").Groups[1].Value, "ConfirmationPopupPage");
            var left = phone.Act("tap COMMON_REMOVE_BUTTON", "REMOVEPAYMENTMETHODSUCCESS_MESSAGE");
            Assert.DoesNotContain("5454", left.Substring(left.LastIndexOf("PersonalPaymentMethodsPage")));
        }
    }
}
