using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>The start chain and signing in and out, through the app's own code on the host against the backend stand-in.</summary>
    public sealed class StartAndSignInTests : IClassFixture<Backend>
    {
        [Fact]
        public void FirstStart_ChoosesALanguage_SkipsSignIn_AndSwitchesTabs()
        {
            using var phone = new Phone();
            phone.WaitFor("· English ·");

            var picker = phone.Act("tap English", "Français");
            // The row that holds the language (its radio button is the line under it).
            var row = Regex.Match(picker, @"\[(\d+)\] ▸\s*\n\s*\[\d+\] \( \) Français").Groups[1].Value;
            phone.Act("tap " + row, "(*) Français");
            var onboarding = phone.Act("tap PICKER.SELECT", "Langue · Français");
            Assert.Contains("OnboardingPage", onboarding);

            phone.Act("tap PASSER", "LoginWelcomePage");
            var home = phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.SKIP", "tabs: *Accueil* | Rechercher | Équipe | Compte | Accès rapide");
            Assert.Contains("HomePage", home); // the tabs in the language chosen
            phone.Act("tab 2", "SearchHomePage");
            phone.Act("tab 5", "QuickAccessPage");
            phone.Act("tab 4", "ACCOUNT.ACCOUNT_UNAUTHORIZED_PAGE.LOG_IN_OR_REGISTER");
        }

        [Fact]
        public void StartWithoutNetwork_ShowsTheNoInternetPage_AndGoesOnWhenTheNetworkReturns()
        {
            using var phone = new Phone("--offline");
            phone.WaitFor("NoInternetAccessPage");
            phone.Act("online", "OnboardingPage");
        }

        [Fact]
        public void SignIn_LoadsTheUser_AndSignOut_ReturnsToTheSignInPage()
        {
            using var phone = new Phone();
            phone.WaitFor("· English ·"); // the onboarding page, with the languages loaded
            phone.Act("tap ONBOARDING.ONBOARDING_PAGE.SKIP", "LoginWelcomePage");

            var home = phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "NORTHWIND STUDIO LTD");
            Assert.Contains("tabs: *Home*", home);

            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            var signedOut = phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.LOG_OUT", "LoginWelcomePage");
            Assert.DoesNotContain("tabs:", signedOut);
        }
    }
}
