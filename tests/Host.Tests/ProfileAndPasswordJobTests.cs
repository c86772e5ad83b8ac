// Tests of the jobs "delete my app profile" and "recover a forgotten password", driven through the host stand-in against the backend stand-in.
using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace Host.Tests
{
    /// <summary>The seeded user (Alex Morgan) resets a forgotten password from the sign-in page.</summary>
    public sealed class PasswordRecoveryJobTests : IClassFixture<Backend>
    {
        const string Email = "alex.morgan@northwind.example";

        [Fact]
        public void ForgottenPassword_IsResetWithTheMailedCode_FromTheSignInPage()
        {
            using var http = new HttpClient { BaseAddress = new System.Uri(Backend.Address) };
            // The identity page shows its sign-in page this time instead of approving the user at once.
            http.PostAsync("/test/identity/sign-in-page-next", null).Result.EnsureSuccessStatusCode();

            using var phone = new Phone();
            phone.WaitFor("· English ·");
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
            phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "web link: Forgot password?");
            phone.Act("tap Forgot password?", "PasswordRecoveryPage");
            phone.Act("type ONBOARDING.PASSWORD_RECOVERY_PAGE.EMAIL " + Email, "[" + Email + "]");
            phone.Act("tap ONBOARDING.PASSWORD_RECOVERY_PAGE.CONTINUE", "PasswordRecoveryInfoPage");
            phone.WaitFor("PASSWORD_RECOVERY_INFO_PAGE.EMAIL*: [" + Email + "]"); // the address typed on the page before

            using var outbox = JsonDocument.Parse(http.GetStringAsync("/test/outbox?to=" + Email).Result);
            var code = outbox.RootElement[outbox.RootElement.GetArrayLength() - 1].GetProperty("code").GetString();
            phone.Act("type ONBOARDING.PASSWORD_RECOVERY_INFO_PAGE.CONFIRMATION_CODE_PLACEHOLDER " + code, "[" + code + "]");
            phone.Act("tap ONBOARDING.PASSWORD_RECOVERY_INFO_PAGE.CONFIRM", "ResetPasswordPage");
            phone.Act("type ONBOARDING.RESET_PASSWORD_PAGE.PASSWORD Forgotten2Reset", "RESET_PASSWORD_PAGE.PASSWORD*: [•");
            phone.Act("type ONBOARDING.RESET_PASSWORD_PAGE.CONFIRM_PASSWORD Forgotten2Reset", "[ ONBOARDING.RESET_PASSWORD_PAGE.RESET_PASSWORD ]\n");
            var welcome = phone.Act("tap ONBOARDING.RESET_PASSWORD_PAGE.RESET_PASSWORD", "LoginWelcomePage");
            Assert.Contains("ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", welcome);
            Assert.Contains("Your password was reset", http.GetStringAsync("/test/outbox?to=" + Email).Result);
        }
    }

    /// <summary>The seeded user deletes the app profile (a class of its own: its backend loses the user).</summary>
    public sealed class DeleteProfileJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void DeletingTheAppProfile_SignsOut_AndTheSignInFindsNoAccount()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.DELETE_APP_PROFILE", "DeleteAppProfilePage");
            var welcome = phone.Act("tap ORGANISATION_AND_PROFILE.DELETE_APP_PROFILE_PAGE.CONFIRM_BUTTON", "LoginWelcomePage");
            Assert.DoesNotContain("NORTHWIND STUDIO LTD", welcome);

            // Signing in again: the identity page has no account to approve and stays on its sign-in page.
            var signIn = phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "No account was found.");
            Assert.Contains("WebAuthenticationPage", signIn);
            Assert.DoesNotContain("Sign in as", signIn);
        }
    }
}
