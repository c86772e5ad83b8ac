// Tests of the backend's modes (the UI configuration's external registration and personal payment cards) and of staying signed in
// past the token refresh interval, driven through the host stand-in against the backend stand-in.
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Each mode of the UI configuration is chosen on the backend before the app starts.</summary>
    public sealed class BackendModesJobTests : IClassFixture<Backend>
    {
        internal static void Post(string path)
        {
            using var http = new HttpClient { BaseAddress = new System.Uri(Backend.Address) };
            http.PostAsync(path, null).Result.EnsureSuccessStatusCode();
        }

        [Fact]
        public void ExternalRegistration_OpensTheBackendsRegistrationPage_AndPersonalCards_ShowOnMyProfile()
        {
            Post("/test/ui-configuration?useExternalRegistration=true");
            using (var phone = new Phone())
            {
                phone.WaitFor("· English ·");
                phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");
                // External registration: REGISTER asks the backend for its registration page (it stays busy without one) and opens it, not the e-mail form;
                // the stand-in's page signs a new member up, who then chooses a profile country.
                phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.REGISTER", "==== SetupProfileCountryPage");
            }

            Post("/test/ui-configuration?useExternalRegistration=false&isPersonalPaymentCardsEnabled=true");
            using (var phone = Phone.SignedIn())
            {
                phone.Act("tab 4", "▸ AM");
                var profile = phone.Act("tap AM", "ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT");
                // The personal payment methods row stands above call divert.
                var row = Regex.Match(profile, @"\[(\d+)\] ▸ [^\n]* · ›\n\[\d+\] ▸ ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT").Groups[1].Value;
                phone.Act("tap " + row, "PersonalPaymentMethodsPage");
            }
        }
    }

    /// <summary>The token is refreshed every 3 s here (900 s in the seed); a class of its own, its backend keeps the short interval.</summary>
    public sealed class TokenRefreshJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void SignedInUser_StillWorksAfterTheRefreshInterval_AndTheAccountMenuOpensWithoutError()
        {
            BackendModesJobTests.Post("/test/ui-configuration?silentRefreshIntervalInSeconds=3");
            using var phone = Phone.SignedIn();
            System.Threading.Thread.Sleep(8000); // past the refresh, which runs 3 s after sign-in

            Assert.DoesNotContain("UNKNOWNERROR", phone.Act("tab 4", "DOCUMENTSMENU"));
            phone.Act("tap AM", "alex.morgan@northwind.example");
        }
    }
}
