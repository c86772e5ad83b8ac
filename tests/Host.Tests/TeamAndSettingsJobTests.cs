// Tests of the profile, team, offers, internet, usage, call divert, attachment and policy jobs, through the app's own screens.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Host.Tests
{
    /// <summary>The seeded user (Alex Morgan) edits the profile, manages members and settings.</summary>
    public sealed class TeamAndSettingsJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void Profile_BothPhoneNumbers_AreSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.EDIT_PROFILE", "PRIMARY_PHONE*: [7700900123]");
            phone.Act("type ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.PRIMARY_PHONE 7700900456", "[7700900456]");
            phone.Act("type ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.SECONDARY_PHONE 2079460111", "[2079460111]");
            phone.Act("done ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.SECONDARY_PHONE", "[ ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.DONE ]\n");
            var saved = phone.Act("tap ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.DONE", "YOURPROFILEHASBEENSUCCESSFULLYUPDATEDKEY"); // the toast, shown as its key
            Assert.Contains("MyProfilePage", saved);

            var edit = phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.EDIT_PROFILE", "SECONDARY_PHONE: [2079460111]");
            Assert.Contains("PRIMARY_PHONE*: [7700900456]", edit);
        }

        [Fact]
        public void AdminRights_AMemberIsMadeAdmin_AndBack()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            phone.Act("tap Priya Shah", "ADMINISTRATOR_PERMISSIONS · NONE");
            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.ADMINISTRATOR_PERMISSIONS", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap 2", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap MY_TEAM.COMPANY_INFO.DONE", "[ YES ]");
            phone.Act("tap YES", "ADMINISTRATOR_PERMISSIONS · Manchester Spinningfields");

            // A second grant (the other centre) keeps the first one.
            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.ADMINISTRATOR_PERMISSIONS", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap 2", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap MY_TEAM.COMPANY_INFO.DONE", "[ YES ]");
            phone.Act("tap YES", "ADMINISTRATOR_PERMISSIONS · OPSCENTRE (United Kingdom), Manchester Spinningfields");

            // Back on the open member list, the member's row shows the ADMIN pill.
            phone.Act("back", "PS · Priya Shah · MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.ADMIN");

            phone.Act("tap Priya Shah", "ADMINISTRATOR_PERMISSIONS · OPSCENTRE (United Kingdom), Manchester Spinningfields");
            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.ADMINISTRATOR_PERMISSIONS", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap 2", "[ icon  ]");
            phone.Act("tap MY_TEAM.COMPANY_INFO.DONE", "ADMINISTRATOR_PERMISSIONS · NONE");
        }

        [Fact]
        public void PartnerOffers_AnotherCountry_ListsItsOffers()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 5", "Mr Alex Morgan");
            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.BENEFITS", "COUNTRY · United Kingdom");
            phone.Act("tap ONBOARDING.SETUP_COMPANY_ACCOUNT.COUNTRY", "France");
            phone.Act("tap France", "(*) \n    France");
            var offers = phone.Act("tap PICKER.SELECT", "BENEFITKEYFORMAT_LYRECOLOGIN");
            Assert.Contains("COUNTRY · France", offers);
            Assert.DoesNotContain("BENEFITKEYFORMAT_DHL", offers);
        }

        [Fact]
        public void HelpQuestion_WithAPickedFile_ReachesTheCentresMailWithIt()
        {
            var files = Directory.CreateTempSubdirectory("pantheon-files-").FullName;
            File.WriteAllText(Path.Combine(files, "receipt.pdf"), "%PDF-1.4\n%%EOF\n");
            Environment.SetEnvironmentVariable("PANTHEON_HOST_FILES", files);
            try
            {
                using var phone = Phone.SignedIn();
                phone.Act("tap HelpToolbarButton", "HelpCentreLandingPage");
                phone.Act("tap CTA.HELP.SEARCH_F_A_QS", "I have a question about an invoice");
                phone.Act("tap I have a question about an invoice", "Tell us the invoice number and what looks wrong.");
                var form = phone.Act("tap HELP.RAISE_QUESTION.YES", "[ ATTACHMENTS.CHOOSE_FILES ]");
                phone.Act("type " + Regex.Match(form, @"\[(\d+)\] field: \[\]").Groups[1].Value + " Invoice 4712 twice", "[Invoice 4712 twice]");
                phone.Act("tap ATTACHMENTS.CHOOSE_FILES", "receipt.pdf");
                phone.Act("tap HELP.RAISE_QUESTION.SUBMIT", "HELP.RAISE_QUESTION.SUCCESS");
            }
            finally
            {
                Environment.SetEnvironmentVariable("PANTHEON_HOST_FILES", null);
                Directory.Delete(files, true);
            }

            using var http = new HttpClient { BaseAddress = new Uri(Backend.Address) };
            var mail = http.GetStringAsync("/test/outbox?to=londonbridge@centres.example").Result;
            Assert.Contains("\"attachments\":[\"receipt.pdf\"]", mail);
        }

        [Fact]
        public void PriorityInternet_CredentialsAreCreated_ThenEdited()
        {
            const string Pi = "NETWORK_DEVICES.PRIORITY_INTERNET_PASSWORD_SETTINGS.";
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "NETWORKDEVICESMENUITEM");
            phone.Act("tap NETWORKDEVICESMENUITEM", "A4:83:E7:12:34:56");
            Assert.DoesNotContain("VALIDATIONREQUIRED", phone.Act("tap ACCOUNT.NETWORK_DEVICES.SETTINGS", Pi + "CONFIRM ] (disabled)")); // no errors before a field is touched
            phone.Act("type " + Pi + "USERNAME", "VALIDATIONREQUIRED"); // an emptied field shows its error
            phone.Act("type " + Pi + "USERNAME northwind.pi", "[northwind.pi]");
            phone.Act("done " + Pi + "USERNAME", "[northwind.pi]");
            phone.Act("type " + Pi + "PASSWORD Priority2Net", "PASSWORD: [Priority2Net]");
            phone.Act("type " + Pi + "CONFIRM_PASSWORD Priority2Nex", "CONFIRMATIONPASSWORDMATCHERROR");
            phone.Act("type " + Pi + "CONFIRM_PASSWORD Priority2Net", "[ " + Pi + "CONFIRM ]\n");
            var created = phone.Act("tap " + Pi + "CONFIRM", Pi + "EDIT_DETAILS");
            Assert.Contains("PI-NorthwindStudioLtd", created);

            phone.Act("tap " + Pi + "EDIT_DETAILS", Pi + "UPDATE");
            phone.Act("type " + Pi + "USERNAME northwind.net", "[northwind.net]");
            phone.Act("done " + Pi + "USERNAME", "[northwind.net]");
            var edited = phone.Act("tap " + Pi + "UPDATE", Pi + "EDIT_DETAILS");
            Assert.Contains("northwind.net", edited);
        }

        [Fact]
        public void UsageReport_AnotherPeriodAndLocation_ChangeTheReportAndItsCsv()
        {
            const string Report = "ACCOUNT.NETWORK_DEVICES.USAGE_REPORT.";
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "NETWORKDEVICESMENUITEM");
            var list = phone.Act("tap NETWORKDEVICESMENUITEM", "A4:83:E7:12:34:56");
            phone.Act("tap " + Regex.Match(list, @"\[(\d+)\] \[ icon  \]\s*ACCOUNT.NETWORK_DEVICES.FULL_NAME").Groups[1].Value, "ACCOUNT.NETWORK_DEVICES.CREATE_USAGE_REPORT");
            phone.Act("tap ACCOUNT.NETWORK_DEVICES.CREATE_USAGE_REPORT", "PERIOD · December 2026");
            phone.Act("tap " + Report + "PERIOD", "Nov 2026");
            phone.Act("tap Nov 2026", "(*) Nov 2026");
            phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "PERIOD · November 2026");
            phone.Act("tap " + Report + "LOCATION", "London Bridge Quarter");
            phone.Act("tap London Bridge Quarter", "[ FILTER_POPUP.BUTTON_TEXT.APPLY ]");
            phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "LOCATION · London Bridge Quarter");
            phone.Act("tap " + Report + "CREATE_REPORT", "(UsageChart)");
            var page = phone.Act("tap " + Report + "DOWNLOAD_AS_CSV", "ViewUsageReportPage");

            var csv = Path.Combine(phone.Data, "Downloads", "network-usage-2026-11.csv");
            for (var i = 0; i < 50 && !File.Exists(csv); i++) Thread.Sleep(200);
            var rows = File.ReadAllLines(csv);
            Assert.True(rows.Length > 1);
            Assert.All(rows.Skip(1), row => Assert.Contains(",101,2026-11-", row));

            // Roaming data included and London Bridge Quarter unticked again: the next report is of every centre, Manchester's roaming hour too.
            File.Delete(csv);
            phone.Act("tap " + Regex.Match(page, @"\[(\d+)\] \[ icon  \]\s*" + Report + "INCLUDE_ROAMING_DATA").Groups[1].Value, "ViewUsageReportPage");
            phone.Act("tap " + Report + "LOCATION", "London Bridge Quarter");
            phone.Act("tap London Bridge Quarter", "[ FILTER_POPUP.BUTTON_TEXT.APPLY ]");
            phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "LOCATION · ALLCENTRESKEY");
            phone.Act("tap " + Report + "CREATE_REPORT", "(UsageChart)");
            phone.Act("tap " + Report + "DOWNLOAD_AS_CSV", "ViewUsageReportPage");
            for (var i = 0; i < 50 && !File.Exists(csv); i++) Thread.Sleep(200);
            Assert.Contains(",103,2026-11-10", File.ReadAllText(csv));
        }

        [Fact]
        public void CallDivert_EditingTheNumber_SavesAndShowsIt()
        {
            const string Calls = "ORGANISATION_AND_PROFILE.CALL_MANAGMENT.";
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT · ›");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT", "CallDivertIntroPage");
            phone.Act("tap " + Calls + "CALL_DIVERT_INTRO.NEXT_BUTTON", "CallDivertActivatePage");
            phone.Act("tap " + Calls + "CALL_DIVERT_ACTIVATE.CENTRE", "Manchester Spinningfields");
            phone.Act("tap 4", "[5] (*)");
            phone.Act("tap PICKER.SELECT", "CENTRE · Manchester Spinningfields");
            phone.Act("type 3 3107", "[3107]");
            phone.Act("type 5 5678", "CALL_DIVERT_ACTIVATE.NEXT_BUTTON ]\n");
            phone.Act("tap " + Calls + "CALL_DIVERT_ACTIVATE.NEXT_BUTTON", "CallDivertSetupPhonePage");
            phone.Act("tap 4", "[4] (*)");
            phone.Act("type 5 +44 7700 900456", "CALL_DIVERT_PHONE_SETUP.CONFIRM_BUTTON ]\n");
            phone.Act("tap " + Calls + "CALL_DIVERT_PHONE_SETUP.CONFIRM_BUTTON", "CALLDIVERTWASSUCCESSFULWITHDESTINATION");
            phone.Act("tap " + Calls + "CALL_DIVERT_CONFIRMATION.RETURN_TO_PROFILE_BUTTON", "MY_PROFILE_PAGE.CALL_DIVERT_SETTINGS · ›");

            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT_SETTINGS", "+44 7700 900456 · >");
            phone.Act("tap " + Calls + "CALL_DIVERT_SETTINGS.CALL_DIVERTED_LABEL", "PHONE_TYPE_ENUM.1: [+44 7700 900456]");
            phone.Act("type " + Calls + "PHONE_TYPE_ENUM.1 +44 7700 900789", "[+44 7700 900789]");
            phone.Act("tap " + Calls + "CALL_DIVERT_PHONE_SETTINGS.UPDATE_BUTTON", "+44 7700 900789 · >");

            // Opened again, the settings come from the backend.
            phone.Act("back", "MyProfilePage");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT_SETTINGS", "+44 7700 900789 · >");
        }

        [Fact]
        public void Policies_FromTheRegistrationPage_OpenWithTheBackendsText()
        {
            using var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.REGISTER", "link: terms and conditions");
            var terms = phone.Act("tap terms and conditions", "Invoices are due 30 days after issue.");
            Assert.Contains("TermsConditionsPopupPage: TERMS AND CONDITIONS", terms);
            Assert.Contains("See the Cookie policy for the cookies we use.", terms);
            var cookies = phone.Act("tap Cookie policy", "Cookies that keep you signed in and remember your language.");
            Assert.Contains("CookiePolicyPopupPage: COOKIE POLICY", cookies);
        }
    }

    /// <summary>Removing a member (its own backend: the member is gone afterwards).</summary>
    public sealed class TeamMemberRemovalJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ManageMember_Removing_TakesTheRowOutOfTheOpenList()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            phone.Act("tap Priya Shah", "MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.REMOVE_TEAM_MEMBER");
            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.REMOVE_TEAM_MEMBER", "[ YES ]");
            var list = phone.Act("tap YES", "USERDELETED");
            Assert.Contains("· Alex Morgan ·", list);
            Assert.DoesNotContain("Priya Shah", list);
        }
    }

    /// <summary>Security preferences, shown in external-registration mode (its own backend, switched to that mode).</summary>
    public sealed class SecurityPreferencesJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void SecurityPreferences_TheVerificationMethod_IsChangedAndShown()
        {
            const string Security = "ORGANISATION_AND_PROFILE.SECURITY_PREFERENCES_PAGE.";
            BackendModesJobTests.Post("/test/ui-configuration?useExternalRegistration=true");
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.SECURITY_PREFERENCES");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.SECURITY_PREFERENCES", Security + "VERIFICATION_METHOD.EMAIL");
            phone.Act("tap " + Security + "EDIT", Security + "PREFERRED_VERIFICATION_METHOD · " + Security + "VERIFICATION_METHOD.EMAIL");
            phone.Act("tap " + Security + "PREFERRED_VERIFICATION_METHOD", Security + "VERIFICATION_METHOD.PHONE");
            phone.Act("tap " + Security + "VERIFICATION_METHOD.PHONE", "(*) \n    " + Security + "VERIFICATION_METHOD.PHONE");
            var edit = phone.Act("tap PICKER.SELECT", Security + "VERIFICATION_METHOD.PHONE · >");
            var update = Regex.Matches(edit, @"\[(\d+)\] \[ ORGANISATION_AND_PROFILE.EDIT_SECURITY_PREFERENCES_PAGE.UPDATE \]").Last().Groups[1].Value; // the verification method's, last
            phone.Act("tap " + update, "VERIFICATIONMETHODUPDATE");

            // The page returned to reads the new method back from the backend at once.
            var back = phone.WaitFor("SecurityPreferencesPage");
            Assert.Contains(Security + "VERIFICATION_METHOD.PHONE", back);
            Assert.DoesNotContain(Security + "VERIFICATION_METHOD.EMAIL", back);
        }
    }
}
