// Tests of the Quick access tab's jobs (printing PIN, internet code, access card, virtual offices), driven through the host stand-in against the backend stand-in.
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>The Quick access sub-tabs of the seeded user (Alex Morgan).</summary>
    public sealed class QuickAccessJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void PrintingPin_ShowsTheUsersPin_AndRequestingANewOneShowsIt()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 5", "Mr Alex Morgan");
            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.PRINTING", "482913"); // the seeded PIN

            phone.Act("tap QUICK_ACCESS.WORLD_KEY_PIN_VIEW.REQUEST_NEW_PIN_BUTTON", "QUICK_ACCESS.WORLD_KEY_PIN_VIEW.REQUEST_NEW_PIN_BUTTON");
            var pin = "482913";
            for (var end = System.DateTime.UtcNow.AddSeconds(30); (pin == "482913" || pin.Length == 0) && System.DateTime.UtcNow < end; System.Threading.Thread.Sleep(300))
            {
                pin = Regex.Match(phone.Act("screen", "QUICK_ACCESS.WORLD_KEY_PIN_VIEW.REQUEST_NEW_PIN_BUTTON"), @"^\s*(\d{6})\s*$", RegexOptions.Multiline).Groups[1].Value;
            }

            Assert.Matches(@"^\d{6}$", pin);
            Assert.NotEqual("482913", pin);
        }

        [Fact]
        public void AuthenticationCode_ShowsAnInternetCodeFromTheBackend()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 5", "Mr Alex Morgan");
            var code = phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.AUTHENTICATION_CODE", "COPY_THE_AUTHENTICATION_CODE");
            Assert.Matches(new Regex(@"^\s*[A-Z2-9]{8}\s*$", RegexOptions.Multiline), code); // the stand-in's eight-character code
            Assert.DoesNotContain("ADD_PAYMENT_METHOD_BUTTON", code);
        }

        [Fact]
        public void AccessCard_MarkedLost_ShowsDeactivated_AndANewCardIsActivated()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 5", "Mr Alex Morgan");
            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.ACCESS_CARD", "QUICK_ACCESS.ACCESS_CARD_VIEW.ACCESS_CARD_NUMBER*: [40078812]");
            phone.Act("tap QUICK_ACCESS.ACCESS_CARD_VIEW.MARK_AS_LOST", "[ DEACTIVATE ]");
            var lost = phone.Act("tap DEACTIVATE", "PLEASECONFIRMTHEACCESSCARDDEACTIVATION");
            Assert.DoesNotContain("MARK_AS_LOST", lost);

            // Back on the tab, the card reads as deactivated: a new card can be added.
            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.PRINTING", "REQUEST_NEW_PIN_BUTTON");
            var inactive = phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.ACCESS_CARD", "QUICK_ACCESS.ACCESS_CARD_VIEW.ACTIVATE_CARD ] (disabled)");
            Assert.Contains("QUICK_ACCESS.ACCESS_CARD_VIEW.ACCESS_CARD_NUMBER*: []", inactive);

            phone.Act("type QUICK_ACCESS.ACCESS_CARD_VIEW.ACCESS_CARD_NUMBER* 40078899", "ACCESS_CARD_NUMBER*: [40078899]");
            const string Confirmation = "type QUICK_ACCESS.ACCESS_CARD_VIEW.ACCESS_CARD_NUMBER_CONFIRMATION* ";
            if (!phone.Act(Confirmation + "40078899", "CONFIRMATION*: [40078899]").Contains("ACTIVATE_CARD ]\n"))
            {
                // Typed while the tab's load still ran (both the tab tap and the switcher load it): the view model
                // checks the button again on the next edit only, as a user's retyping does.
                phone.Act(Confirmation + "4007889", "CONFIRMATION*: [4007889]");
                phone.Act(Confirmation + "40078899", "QUICK_ACCESS.ACCESS_CARD_VIEW.ACTIVATE_CARD ]\n");
            }
            phone.Act("tap QUICK_ACCESS.ACCESS_CARD_VIEW.ACTIVATE_CARD", "PLEASECONFIRMTHEACCESSCARDFORUSAGE");

            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.PRINTING", "REQUEST_NEW_PIN_BUTTON");
            var active = phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.ACCESS_CARD", "QUICK_ACCESS.ACCESS_CARD_VIEW.MARK_AS_LOST");
            Assert.Contains("ACCESS_CARD_NUMBER*: [40078899]", active);
        }

        [Fact]
        public void VirtualOffices_ShowsTheAccountsEntitlementsAndUsage()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 5", "Mr Alex Morgan");
            var offices = phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.VIRTUAL_OFFICES", "London Bridge Quarter"); // the account's seeded virtual office
            Assert.Contains("QUICK_ACCESS.VIRTUAL_OFFICES.MONTHLY_USAGE_TITLE", offices);
            Assert.DoesNotContain("!!", offices);
        }
    }
}
