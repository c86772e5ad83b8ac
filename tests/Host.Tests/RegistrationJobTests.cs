// Tests of the sign-in gate, links, registering, invitations and company set-up, driven through the host stand-in against the backend stand-in.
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
