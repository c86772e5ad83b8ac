// Tests of the Team tab's invite job and the Account tab's invoice preferences job, driven through the host stand-in against the backend stand-in.
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Inviting a team member and changing an invoice preference, as the seeded user (Alex Morgan).</summary>
    public sealed class TeamAndPreferencesJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void InviteTeamMember_SendsTheInvitation_AndTheInviteeJoinsTheMemberList()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.ADD_NEW_TEAM_MEMBER");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.ADD_NEW_TEAM_MEMBER", "MY_TEAM.INVITE_TEAM_MEMBER_PAGE.SEND_INVITE ] (disabled)");
            phone.WaitFor("▸ MY_TEAM.INVITE_TEAM_MEMBER_PAGE.SALUTATION"); // not busy loading any more
            phone.Act("tap MY_TEAM.INVITE_TEAM_MEMBER_PAGE.SALUTATION", "Mx");
            phone.Act("tap Ms", "PICKER.SELECT ]");
            phone.Act("tap PICKER.SELECT", "SALUTATION · Ms");
            phone.Act("type 4 Jordan", "FIRST_NAME*: [Jordan]");
            phone.Act("type 6 Lee", "LAST_NAME*: [Lee]");
            var form = phone.Act("type 8 jordan.lee@northwind.example", "EMAIL*: [jordan.lee@northwind.example]");
            Assert.Contains("[ MY_TEAM.INVITE_TEAM_MEMBER_PAGE.SEND_INVITE ]\n", form.Replace("\r", ""));

            var sent = phone.Act("tap MY_TEAM.INVITE_TEAM_MEMBER_PAGE.SEND_INVITE", "INVITESUCCESSFULMESSAGE");
            Assert.Contains("AdminMenuPage", sent);

            var team = phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Jordan Lee");
            Assert.Contains("Priya Shah", team);
        }

        [Fact]
        public void InvoicePreferences_ChangingTheLanguage_IsSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "INVOICEPREFERENCESMENUITEM");
            var view = phone.Act("tap INVOICEPREFERENCESMENUITEM", "Manchester Spinningfields");
            Assert.Contains("ACCOUNT.INVOICE_PREFERENCES.INVOICE_LANGUAGE: English", view);

            // Each centre has its own manage button: the one under Manchester Spinningfields.
            var manage = Regex.Match(view, @"Manchester Spinningfields\s*\n\[(\d+)\] \[ ACCOUNT.INVOICE_PREFERENCES.MANAGE").Groups[1].Value;
            phone.Act("tap " + manage, "INVOICE_LANGUAGE · English");
            phone.Act("tap ACCOUNT.INVOICE_PREFERENCES.INVOICE_LANGUAGE", "Français");
            phone.Act("tap Français", "PICKER.SELECT");
            phone.Act("tap PICKER.SELECT", "INVOICE_LANGUAGE · Français");
            var saved = phone.Act("tap ACCOUNT.INVOICE_PREFERENCES.UPDATE", "PREFERENCESSAVED");
            Assert.Contains("ViewInvoicePreferencesPage", saved);

            // Opened again, the page reads the preferences from the backend.
            phone.Act("back", "INVOICEPREFERENCESMENUITEM");
            phone.Act("tap INVOICEPREFERENCESMENUITEM", "INVOICE_LANGUAGE: Français");
        }
    }
}
