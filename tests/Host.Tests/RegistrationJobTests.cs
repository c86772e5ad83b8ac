// Tests of the sign-in gate, links, registering, invitations and company set-up, driven through the host stand-in against the backend stand-in.
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>A guest meets the sign-in gate, opens links, registers and sets up a company account.</summary>
    public sealed class RegistrationJobTests : IClassFixture<Backend>
    {
        static Phone Guest()
        {
            var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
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
            var countries = phone.Act("tap " + Profile + "COUNTRY_PICKER", "United Kingdom");
            phone.Act("tap " + Regex.Match(countries, @"\[(\d+)\] ▸\s*\n\s*\[\d+\] \( \) \s*\n\s*United Kingdom").Groups[1].Value, "(*)");
            phone.Act("tap PICKER.SELECT", "COUNTRY_PICKER* · United Kingdom");
            phone.Act("type " + Profile + "PASSWORD Register2Now", "PASSWORD*: [•");
            phone.Act("type " + Profile + "CONFIRM_PASSWORD Register2Now", "NEXT_BUTTON ]\n");
            return phone.Act("tap " + Profile + "NEXT_BUTTON", next);
        }

        [Fact]
        public void RegisteringByEmail_RunsToRegistrationCompleted()
        {
            using var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
            Register(phone, "sam.new@example.com", "SetupCompanyAccountPage");
            var completed = phone.Act("tap ONBOARDING.SETUP_COMPANY_ACCOUNT_PAGE.SKIP", "REGISTRATION_SUCCESSFUL_MESSAGE");
            Assert.Contains("RegistrationCompletedPage", completed);
        }

        [Fact]
        public void AnInvitee_Registers_AcceptsOneInvitation_AndRejectsAnother()
        {
            using var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
            var invitations = Register(phone, "sam.lee@northwind.example", "Northwind Studio Ltd");
            // Morgan Consulting's invitation is listed first (newest), Northwind Studio's second.
            Assert.Contains("Morgan Consulting", invitations);
            phone.Act("tap 5", "PENDING_INVITATION_PAGE.CONTINUE ]\n");
            phone.Act("tap 2", "PENDING_INVITATION_PAGE.CONTINUE ]\n");
            phone.Act("tap ONBOARDING.PENDING_INVITATION_PAGE.CONTINUE", "CompleteProfilePage");
            using var http = new HttpClient();
            Assert.Contains("sam.lee@northwind.example joined Northwind Studio Ltd", http.GetStringAsync(Backend.Address + "/test/outbox?to=alex.morgan@northwind.example").Result);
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
        public void AGuestsLinks_ATabLinkSwitchesTabs_AndAnAccessRequestLinkSignsInFirst()
        {
            using var phone = Guest();
            phone.Act("link pantheon://M47_SearchHomeScreen", "tabs: Home | *Search* | Team");
            phone.Act("link pantheon://M130_ManageMemberAccessRequestScreen", "LoginWelcomePage");
            var requests = phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "jordan.ellis@northwind.example");
            Assert.Contains("MemberAccessRequestsPage", requests);
        }
    }
}
