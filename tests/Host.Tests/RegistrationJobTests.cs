// Tests of the sign-in gate, links, registering, invitations and company set-up, driven through the host stand-in against the backend stand-in.
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>A guest meets the sign-in gate, opens links, registers and sets up a company account.</summary>
    public sealed class RegistrationJobTests : IClassFixture<Backend>
    {
        /// <summary>A fresh phone on the sign-in page.</summary>
        internal static Phone AtSignIn()
        {
            var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
            return phone;
        }

        static Phone Guest()
        {
            var phone = AtSignIn();
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.SKIP", "tabs: *Home*");
            return phone;
        }

        const string Profile = "ONBOARDING.REGISTRATION_PROFILE_PAGE.";

        /// <summary>From the sign-in page, registers email (captcha, mailed code, profile) up to the page after the profile.</summary>
        static string Register(Phone phone, string email, string next)
        {
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.REGISTER", "EmailRegistrationPage");
            phone.Act("type ONBOARDING.EMAIL_REGISTRATION_PAGE.EMAIL " + email, "[" + email + "]");
            phone.Act("tap 4", "CONTINUE ]\n"); // the policy's check box
            phone.Act("tap ONBOARDING.EMAIL_REGISTRATION_PAGE.CONTINUE", "web link: I am not a robot");
            phone.Act("tap I am not a robot", "ConfirmEmailPage");
            using var http = new HttpClient();
            using var outbox = JsonDocument.Parse(http.GetStringAsync(Backend.Address + "/test/outbox?to=" + email).Result);
            var code = outbox.RootElement[outbox.RootElement.GetArrayLength() - 1].GetProperty("code").GetString();
            phone.Act("type ONBOARDING.CONFIRM_EMAIL_PAGE.CONFIRMATION " + code, "[" + code + "]");
            phone.Act("tap ONBOARDING.CONFIRM_EMAIL_PAGE.NEXT", "RegistrationProfilePage");
            phone.Act("type " + Profile + "FISRT_NAME Sam", "[Sam]");
            phone.Act("type " + Profile + "SURNAME Lee", "[Lee]");
            PickCountry(phone, Profile + "COUNTRY_PICKER", "United Kingdom", "COUNTRY_PICKER* · United Kingdom");
            phone.Act("type " + Profile + "PASSWORD Register2Now", "PASSWORD*: [•");
            phone.Act("type " + Profile + "CONFIRM_PASSWORD Register2Now", "NEXT_BUTTON ]\n");
            return phone.Act("tap " + Profile + "NEXT_BUTTON", next);
        }

        /// <summary>Opens a country picker by the tap given and picks the country.</summary>
        static string PickCountry(Phone phone, string picker, string country, string next)
        {
            var countries = phone.Act("tap " + picker, country);
            phone.Act("tap " + Regex.Match(countries, @"\[(\d+)\] ▸\s*\n\s*\[\d+\] \( \) \s*\n\s*" + country).Groups[1].Value, "(*)");
            return phone.Act("tap PICKER.SELECT", next);
        }

        /// <summary>On CompleteProfilePage: types the mobile number and saves, on to RegistrationCompletedPage.</summary>
        static string CompleteProfile(Phone phone)
        {
            const string Complete = "ONBOARDING.COMPLETE_PROFILE_PAGE.";
            phone.Act("type " + Complete + "PRIMARY_PHONE 7700 900123", "[7700 900123]");
            phone.Act("done 19", Complete + "NEXT ]\n"); // the keyboard's return key: the phone number is checked
            return phone.Act("tap " + Complete + "NEXT", "REGISTRATION_SUCCESSFUL_MESSAGE");
        }

        [Fact]
        public void RegisteringByEmail_CreatesACompany_CompletesTheProfile_AndSkipsToLogin()
        {
            const string Setup = "ONBOARDING.SETUP_COMPANY_ACCOUNT_PAGE.";
            using var phone = AtSignIn();
            var company = Register(phone, "sam.new@example.com", "SetupCompanyAccountPage");
            Assert.Contains("[ United Kingdom ]", company); // the profile's country
            // A company not created yet takes its country's fiscal status: a country change shows no error.
            Assert.DoesNotContain("UNKNOWNERROR", PickCountry(phone, "2", "France", "[ +33 ]"));
            Assert.DoesNotContain("UNKNOWNERROR", PickCountry(phone, "2", "United Kingdom", "[ +44 ]"));
            phone.Act("type " + Setup + "COMPANY_NAME Lee Design Ltd", "[Lee Design Ltd]");
            phone.Act("type " + Setup + "ADDRESS_LINE_1 5 Bermondsey Street", "[5 Bermondsey Street]");
            phone.Act("type " + Setup + "CITY London", "[London]");
            phone.Act("type " + Setup + "POSTCODE SE1 3UW", "[SE1 3UW]");
            phone.Act("type " + Setup + "PRIMARY_PHONE 20 7946 0199", "[20 7946 0199]");
            phone.Act("type TAXNUMBERLABEL_DEFAULT GB987654321", "[GB987654321]");
            phone.Act("done 16", "[GB987654321]"); // the phone number is checked
            phone.Act("done 17", "[ CONTINUEREGISTRATION ]\n");
            // The new contact's name, e-mail and address (the new company's) are read back from the backend.
            var profile = phone.Act("tap CONTINUEREGISTRATION", "ADDRESS_LINE_1: [5 Bermondsey Street]");
            Assert.Contains("FIRST_NAME: [Sam]", profile);
            Assert.Contains("EMAIL: [sam.new@example.com]", profile);
            CompleteProfile(phone);
            phone.WaitFor("Office days\n  [4] [ ONBOARDING.REGISTRATION_COMPLETED_PAGE.UPGRADE_MEMBERSHIP ]"); // each plan once: Businessworld, Businessworld Plus
            phone.Act("tap ONBOARDING.REGISTRATION_COMPLETED_PAGE.SKIP_TO_LOGIN", "LoginWelcomePage");
        }

        [Fact]
        public void AnInvitee_Registers_AcceptsOneInvitation_AndRejectsAnother()
        {
            const string Email = "sam.lee@northwind.example";
            using var phone = AtSignIn();
            var invitations = Register(phone, Email, "Northwind Studio Ltd");
            // Morgan Consulting's invitation is listed first (newest), Northwind Studio's second; an answered one goes away.
            Assert.Contains("Morgan Consulting", invitations);
            phone.Act("tap 5", "[4] [ ONBOARDING.PENDING_INVITATION_PAGE.CONTINUE ]\n");
            phone.Act("tap ONBOARDING.PENDING_INVITATION_PAGE.CONTINUE", "ADDRESS_LINE_1: [14 Tooley Street]");
            CompleteProfile(phone);
            using var http = new HttpClient { BaseAddress = new System.Uri(Backend.Address) };
            Assert.Contains(Email + " joined Northwind Studio Ltd", http.GetStringAsync("/test/outbox?to=alex.morgan@northwind.example").Result);

            // Signed in by the mailed link, Sam opens Morgan Consulting's invitation link and rejects it.
            using var outbox = JsonDocument.Parse(http.GetStringAsync("/test/outbox?to=" + Email).Result);
            http.PostAsync("/test/identity/sign-in-page-next", null).Result.EnsureSuccessStatusCode(); // the link's sign-in goes past the form
            phone.Act("link " + outbox.RootElement.EnumerateArray().Select(m => m.GetProperty("link").GetString()).Last(l => l != null), "tabs: *Home*");
            // The accepted invitation's row fades away: Morgan Consulting's alone stays.
            var invitation = phone.Act("link pantheon://M248_PendingInvitationNotification?Invitation=ivt-3002", "[4] [ ONBOARDING.PENDING_INVITATION_PAGE.CONTINUE ]");
            Assert.Contains("Morgan Consulting", invitation);
            Assert.DoesNotContain("Northwind Studio Ltd", invitation);
            phone.Act("tap Reject", "[2] [ ONBOARDING.PENDING_INVITATION_PAGE.CONTINUE ]\n");
            // Sam joined Northwind as a member: the Account tab is Northwind's.
            phone.Act("tab 4", "NORTHWIND STUDIO LTD · FA-300100");
            // Northwind's accepted invitation's link is an accepted one, not a rejected one: the app signs out and stays.
            phone.Act("link pantheon://M248_PendingInvitationNotification?Invitation=ivt-3001", "COMPANYPICKER_LOGINTOACCESS");
            Assert.DoesNotContain("LoginWelcomePage", phone.Act("screen", "tabs: "));
        }

        [Fact]
        public void TheGuestGate_Login_SignsInAndOpensTheAccountTab()
        {
            using var phone = Guest();
            phone.Act("tab 4", "ACCOUNT.ACCOUNT_UNAUTHORIZED_PAGE.LOG_IN_OR_REGISTER");
            phone.Act("tap ACCOUNT.ACCOUNT_UNAUTHORIZED_PAGE.LOG_IN_OR_REGISTER", "ONBOARDING.SUGGEST_AUTHENTICATE_POPUP.LOGIN");
            var account = phone.Act("tap ONBOARDING.SUGGEST_AUTHENTICATE_POPUP.LOGIN", "NORTHWIND STUDIO LTD · FA-300100");
            Assert.Contains("*Account*", account);
        }

        [Fact]
        public void AGuestsLinks_ATabLinkSwitchesTabs_AndInvitationAndAccessRequestLinksSignInFirst()
        {
            using var phone = Guest();
            phone.Act("link pantheon://M47_SearchHomeScreen", "tabs: Home | *Search* | Team");
            phone.Act("link pantheon://M248_PendingInvitationNotification?Invitation=ivt-3001", "LoginWelcomePage");
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.SKIP", "tabs: *Home*");
            phone.Act("link pantheon://M130_ManageMemberAccessRequestScreen", "LoginWelcomePage");
            var requests = phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "jordan.ellis@northwind.example");
            Assert.Contains("MemberAccessRequestsPage", requests);
        }

        [Fact]
        public void SettingUpACompanyAccount_AndAskingToJoinOne()
        {
            const string Setup = "ONBOARDING.SETUP_COMPANY_ACCOUNT_PAGE.";
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.COMPLETE_PROFILE", "SetupCompanyAccountPage");
            TypeCompany(phone, "Lee Design Ltd");
            phone.Act("tap CONTINUEREGISTRATION", "MyProfilePage");

            // The user goes on as the new account's contact: the picker names it, and Northwind is chosen again from it.
            phone.Act("back", "LEE DESIGN LTD · FA-");
            phone.Act("tap LEE DESIGN LTD", "Northwind Studio Ltd");
            phone.Act("tap Northwind Studio Ltd", "NORTHWIND STUDIO LTD · FA-300100");

            // A request to join the account with number FA-300100 is among its access requests.
            phone.Act("tap AM", "alex.morgan@northwind.example");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.COMPLETE_PROFILE", "SetupCompanyAccountPage");
            phone.Act("tap 2", Setup + "REFERENCE_NUMBER");
            phone.Act("type " + Setup + "REFERENCE_NUMBER FA-300100", "[ CONTINUEREGISTRATION ]\n");
            phone.Act("tap CONTINUEREGISTRATION", "ACCOUNTCREATEDSUCCESFULLYMESSAGE"); // the success toast, on Home
            var requests = phone.Act("link pantheon://M130_ManageMemberAccessRequestScreen", "alex.morgan@northwind.example");
            Assert.Contains("jordan.ellis@northwind.example", requests);
        }

        /// <summary>Types a London company into SetupCompanyAccountPage's form, until its Continue enables.</summary>
        internal static void TypeCompany(Phone phone, string name)
        {
            const string Setup = "ONBOARDING.SETUP_COMPANY_ACCOUNT_PAGE.";
            phone.Act("type " + Setup + "COMPANY_NAME " + name, "[" + name + "]");
            phone.Act("type " + Setup + "ADDRESS_LINE_1 5 Bermondsey Street", "[5 Bermondsey Street]");
            phone.Act("type " + Setup + "CITY London", "[London]");
            phone.Act("type " + Setup + "POSTCODE SE1 3UW", "[SE1 3UW]");
            phone.Act("type " + Setup + "PRIMARY_PHONE 20 7946 0199", "[20 7946 0199]");
            phone.Act("type TAXNUMBERLABEL_DEFAULT GB987654321", "[GB987654321]");
            phone.Act("done 17", "[GB987654321]"); // the keyboard's return key: the phone number is checked
            phone.Act("done 18", "[ CONTINUEREGISTRATION ]\n");
        }

        /// <summary>A new user who registered with no company (or only asked to join FA-300100), signed in by the mailed link.</summary>
        internal static Phone NewUserWithNoCompany(string email, bool asksToJoin = false)
        {
            const string Setup = "ONBOARDING.SETUP_COMPANY_ACCOUNT_PAGE.";
            var phone = AtSignIn();
            Register(phone, email, "SetupCompanyAccountPage");
            if (asksToJoin)
            {
                // The request to join the account FA-300100 is sent with the registration's token; registration ends.
                phone.Act("tap 1", Setup + "REFERENCE_NUMBER");
                phone.Act("type " + Setup + "REFERENCE_NUMBER FA-300100", "[ CONTINUEREGISTRATION ]\n");
                phone.Act("tap CONTINUEREGISTRATION", "REGISTRATION_SUCCESSFUL_MESSAGE");
            }
            else
                phone.Act("tap " + Setup + "SKIP", "REGISTRATION_SUCCESSFUL_MESSAGE");

            using var http = new HttpClient { BaseAddress = new System.Uri(Backend.Address) };
            using var outbox = JsonDocument.Parse(http.GetStringAsync("/test/outbox?to=" + email).Result);
            var link = outbox.RootElement.EnumerateArray().Select(m => m.GetProperty("link").GetString()).Last(l => l != null);
            // The sign-in page's own address shows the identity page's form; the link's sign-in goes past it.
            http.PostAsync("/test/identity/sign-in-page-next", null).Result.EnsureSuccessStatusCode();
            phone.Act("link " + link, "tabs: *Home*");
            return phone;
        }

        [Fact]
        public void ANewUserAsksToJoinACompany_AndTheMailedAutoLoginLinkSignsThemIn()
        {
            using var phone = NewUserWithNoCompany("sam.park@example.com", asksToJoin: true);
            phone.Act("tab 4", "▸ SL"); // Sam Lee, signed in
        }

        [Fact]
        public void ANewUserWithNoCompany_SetsOneUpFromThePicker_AndGetsItsAccountMenu()
        {
            using var phone = NewUserWithNoCompany("sam.founder@example.com");
            phone.Act("tab 4", "COMPANYPICKER_SETUPACCOUNT");
            phone.Act("tap COMPANYPICKER_SETUPACCOUNT", "SetupCompanyAccountPage");
            TypeCompany(phone, "Park Studio Ltd");
            // The user goes on as the new company's contact: the picker names it, and the Account tab, chosen again, shows its menu.
            phone.Act("tap CONTINUEREGISTRATION", "PARK STUDIO LTD · FA-");
            phone.Act("tab 1", "HomePage");
            phone.Act("tab 4", "COMPANYDETAILSMENUITEM");
        }
    }
}

namespace Host.Tests
{
    /// <summary>External registration on (a class of its own: its backend keeps the mode).</summary>
    public sealed class ExternalRegistrationJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ANewUserRegisteredExternally_SetsTheProfileCountry()
        {
            BackendModesJobTests.Post("/test/ui-configuration?useExternalRegistration=true");
            using var phone = RegistrationJobTests.AtSignIn();
            // The backend's registration page signs up a new user (New Member) and sends the app its code; the profile has no country yet.
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.REGISTER", "SetupProfileCountryPage");
            var countries = phone.Act("tap ONBOARDING.SETUP_PROFILE_COUNTRY_PAGE.COUNTRY", "United Kingdom");
            phone.Act("tap " + Regex.Match(countries, @"\[(\d+)\] ▸\s*\n\s*\[\d+\] \( \) \s*\n\s*United Kingdom").Groups[1].Value, "(*)");
            phone.Act("tap PICKER.SELECT", "COUNTRY · United Kingdom");
            phone.Act("tap ONBOARDING.SETUP_PROFILE_COUNTRY_PAGE.NEXT", "tabs: *Home*");
            phone.Act("tab 4", "▸ NM");
        }
    }
}
