// Tests of the settings (language, distance units), policy and deep-link jobs, driven through the host stand-in against the backend stand-in.
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Changing the app's language and distance units, reading a policy and opening the app from a link, as the seeded user (Alex Morgan).</summary>
    public sealed class SettingsAndLinksJobTests : IClassFixture<Backend>
    {
        const string Settings = "ORGANISATION_AND_PROFILE.SETTINGS_AND_PREFERENCES_PAGE.";

        [Fact]
        public void Settings_ChangingLanguageAndDistanceUnits_IsSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "English, Kilometres"); // the settings row, once the preferences are loaded
            phone.Act("tap English, Kilometres", Settings + "DISTANCE_UNITS · Kilometres");

            var languages = phone.Act("tap " + Settings + "LANGUAGE", "Français");
            phone.Act("tap " + Regex.Match(languages, @"\[(\d+)\] ▸\s*\n\s*\[\d+\] \( \) Français").Groups[1].Value, "(*) Français");
            phone.Act("tap PICKER.SELECT", "LANGUAGE · Français");

            var units = phone.Act("tap " + Settings + "DISTANCE_UNITS", "Miles");
            phone.Act("tap " + Regex.Match(units, @"\[(\d+)\] ▸\s*\n\s*\[\d+\] \( \) \s*\n\s*Miles").Groups[1].Value, "(*) ");
            phone.Act("tap PICKER.SELECT", Settings + "DISTANCE_UNITS · Miles");

            // Saved, the tabs are built again in French.
            var home = phone.Act("tap " + Settings + "DONE", "*Accueil* | Rechercher | Équipe | Compte | Accès rapide");
            Assert.Contains("HomePage", home);

            // Signed out and in again, the app stays in French.
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "Français, Miles");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.LOG_OUT", "LoginWelcomePage");
            Assert.Contains("tabs: *Accueil*", phone.Act("tap ONBOARDING.LOGIN_WELCOME_PAGE.LOGIN", "NORTHWIND STUDIO LTD"));

            // Reopened, the page shows the saved choices.
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "Français, Miles");
            phone.Act("tap Français, Miles", Settings + "DISTANCE_UNITS · Miles");

            // Back to English, for the other tests.
            languages = phone.Act("tap " + Settings + "LANGUAGE", "English");
            phone.Act("tap " + Regex.Match(languages, @"\[(\d+)\] ▸\s*\n\s*\[\d+\] \( \) English").Groups[1].Value, "(*) English");
            phone.Act("tap PICKER.SELECT", "LANGUAGE · English");
            phone.Act("tap " + Settings + "DONE", "*Home* | Search");

            // Search results read in miles (Paris Opéra is 2.27 km from Paris).
            var search = phone.Act("tab 2", "SearchHomePage");
            phone.Act("type " + Regex.Match(search, @"\[(\d+)\] EY: \[\]").Groups[1].Value + " Paris", "▸ Paris, France");
            Assert.Contains("1.41 Mi", phone.Act("tap Paris, France", " Mi"));
        }

        [Fact]
        public void MyProfile_OpensThePrivacyPolicy_FromTheBackend()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            var policy = phone.Act("tap LABELPRIVACYPOLICY:", "Your name, e-mail address, phone number and the bookings you make.");
            Assert.Contains("PrivacyPolicyPopupPage: PRIVACY POLICY", policy);
            Assert.Contains("What we collect", policy);
        }

        [Fact]
        public void ALink_OpensTheReferralPage()
        {
            using var phone = Phone.SignedIn();
            var referral = phone.Act("link pantheon://M24_ShareFeedbackScreen", "MakeAReferralPage");
            Assert.Contains("ACCOUNT.MAKE_A_REFERRAL_PAGE.TITLE", referral);
            Assert.Contains("*Home*", referral);

            phone.Act("back", "Thames Room - ");
        }
    }
}
