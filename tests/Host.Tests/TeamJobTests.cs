// Tests of the Team tab's member, access request and key contact jobs, driven through the host stand-in against the backend stand-in.
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Managing a member, approving a request to join and assigning a key contact, as the seeded user (Alex Morgan).</summary>
    public sealed class TeamJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ManageMember_ChangingTheHomeCentre_IsSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            var detail = phone.Act("tap Priya Shah", "HOME_LOCATION · Manchester Spinningfields");
            Assert.Contains("priya.shah@northwind.example", detail);

            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.HOME_LOCATION", "London Bridge Quarter");
            phone.Act("tap London Bridge Quarter", "PICKER.SELECT");
            phone.Act("tap PICKER.SELECT", "HOME_LOCATION · London Bridge Quarter");

            // Opened again from a fresh member list, the page shows what the backend holds.
            phone.Act("back", "TeamMembersPage");
            phone.Act("back", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            phone.Act("tap Priya Shah", "HOME_LOCATION · London Bridge Quarter");
        }

        [Fact]
        public void AccessRequest_Approving_RemovesItAndThePersonJoinsTheMembers()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.REVIEW_AND_APPROVE_ACCESS_REQUESTS");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.REVIEW_AND_APPROVE_ACCESS_REQUESTS", "jordan.ellis@northwind.example");
            phone.Act("tap MY_TEAM.MEMBER_ACCESS_REQUESTS_PAGE.ACCEPT", "MY_TEAM.MEMBER_ACCESS_REQUESTS_PAGE.CLOSE");
            var list = phone.Act("tap MY_TEAM.MEMBER_ACCESS_REQUESTS_PAGE.CLOSE", "NO_PENDING_REQUESTS");
            Assert.DoesNotContain("jordan.ellis@northwind.example", list);

            phone.Act("back", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            var team = phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Jordan Ellis");
            Assert.Contains("Priya Shah", team);
        }

        [Fact]
        public void KeyContacts_AssigningARoleAtACentre_IsSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MY_KEY_CONTACTS");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MY_KEY_CONTACTS", "United Kingdom");
            var view = phone.Act("tap United Kingdom", "Manchester Spinningfields");
            Assert.Contains("MY_TEAM.CONTACT_ROLE_TYPE.PRIMARY_CONTACT: Alex", view);
            Assert.DoesNotContain("ACCOUNTS_PAYABLE_CONTACT", view);

            // Each centre has its own manage button: the one under Manchester Spinningfields.
            var manage = Regex.Match(view, @"Manchester Spinningfields\s*\n\[(\d+)\] \[ MY_TEAM.KEY_CONTACTS_LIST_PAGE.MANAGE").Groups[1].Value;
            phone.Act("tap " + manage, "PRIMARY_CONTACT · Alex");
            phone.Act("tap MY_TEAM.CONTACT_ROLE_TYPE.ACCOUNTS_PAYABLE_CONTACT", "Priya Shah");
            phone.Act("tap Priya Shah", "(*)");
            phone.Act("tap PICKER.SELECT", "ACCOUNTS_PAYABLE_CONTACT · Priya Shah");

            // Opened again from the menu, the page reads the key contacts from the backend.
            phone.Act("back", "TeamKeyContactsPage");
            phone.Act("back", "MY_TEAM.ADMIN_MENU_PAGE.MY_KEY_CONTACTS");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MY_KEY_CONTACTS", "United Kingdom");
            phone.Act("tap United Kingdom", "MY_TEAM.CONTACT_ROLE_TYPE.ACCOUNTS_PAYABLE_CONTACT: Priya");
        }
    }
}
