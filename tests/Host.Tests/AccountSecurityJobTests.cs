// Tests of the profile's jobs "change my email address" and "change my password", driven through the host stand-in against the backend stand-in.
using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace Host.Tests
{
    /// <summary>The seeded user (Alex Morgan) changes the sign-in e-mail (a class of its own: its backend keeps the new address).</summary>
    public sealed class ChangeEmailJobTests : IClassFixture<Backend>
    {
        const string NewEmail = "alex@morgan.example";

        [Fact]
        public void ChangeEmail_WithTheMailedCode_SignsOut_AndMyProfileShowsTheNewAddress()
        {
            using var http = new HttpClient { BaseAddress = new System.Uri(Backend.Address) };
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.EMAIL", "CURRENT_EMAIL_ADDRESS: [alex.morgan@northwind.example]");
            phone.Act("type ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.NEW_EMAIL_ADDRESS " + NewEmail, "[" + NewEmail + "]");
            phone.Act("type ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.PASSWORD Northwind1", "UPDATE_EMAIL_PAGE.PASSWORD*: [•");
            phone.Act("tap ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.UPDATE", "VERIFY_EMAIL_PAGE.EMAIL: [" + NewEmail + "]");

            using var outbox = JsonDocument.Parse(http.GetStringAsync("/test/outbox?to=" + NewEmail).Result);
            var code = outbox.RootElement[outbox.RootElement.GetArrayLength() - 1].GetProperty("code").GetString();
            phone.Act("type ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.VERIFICATION_CODE " + code, "[" + code + "]");
            phone.Act("tap ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.UPDATE", "LoginWelcomePage");

            // Signed in again, the profile reads the new address from the backend.
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "NORTHWIND STUDIO LTD");
            phone.Act("tab 4", "▸ AM");
            var profile = phone.Act("tap AM", NewEmail);
            Assert.DoesNotContain("alex.morgan@northwind.example", profile);
        }
    }

    /// <summary>The seeded user changes the password from My profile.</summary>
    public sealed class ChangePasswordJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ChangePassword_IsSaved_AndTheOldOneNoLongerPasses()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.PASSWORD", "CHANGE_PASSWORD_PAGE.UPDATE ] (disabled)");
            phone.Act("type ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.CURRENT_PASSWORD Northwind1", "CURRENT_PASSWORD*: [•");
            phone.Act("type ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.NEW_PASSWORD Southwind2", "CHANGE_PASSWORD_PAGE.NEW_PASSWORD*: [•");
            phone.Act("type ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.CONFIRM_NEW_PASSWORD Southwind2", "[ ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.UPDATE ]\n");
            var profile = phone.Act("tap ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.UPDATE", "PASSWORDUPDATED");
            Assert.Contains("MyProfilePage", profile);

            // The backend checks the current password against the new one now: the old one is refused.
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.PASSWORD", "CHANGE_PASSWORD_PAGE.UPDATE ] (disabled)");
            phone.Act("type ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.CURRENT_PASSWORD Northwind1", "CURRENT_PASSWORD*: [•");
            phone.Act("type ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.NEW_PASSWORD Eastwind3", "CHANGE_PASSWORD_PAGE.NEW_PASSWORD*: [•");
            phone.Act("type ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.CONFIRM_NEW_PASSWORD Eastwind3", "[ ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.UPDATE ]\n");
            var refused = phone.Act("tap ORGANISATION_AND_PROFILE.CHANGE_PASSWORD_PAGE.UPDATE", "INVALID");
            Assert.Contains("ChangePasswordPage", refused);
        }
    }
}
