// Tests of the profile, team, offers, internet, usage, call divert, attachment and policy jobs of issue 25, through the app's own screens.
using Xunit;

namespace Host.Tests
{
    /// <summary>The seeded user (Alex Morgan) edits the profile, manages members and settings.</summary>
    public sealed class TeamAndSettingsJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void Profile_BothPhoneNumbers_AreSavedAndShown()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.EDIT_PROFILE", "PRIMARY_PHONE*: [7700900123]");
            phone.Act("type ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.PRIMARY_PHONE 7700900456", "[7700900456]");
            phone.Act("type ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.SECONDARY_PHONE 2079460111", "[2079460111]");
            phone.Act("done ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.SECONDARY_PHONE", "[ ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.DONE ]\n");
            phone.Act("tap ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.DONE", "MyProfilePage");

            var edit = phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.EDIT_PROFILE", "SECONDARY_PHONE: [2079460111]");
            Assert.Contains("PRIMARY_PHONE*: [7700900456]", edit);
        }

        [Fact]
        public void AdminRights_AMemberIsMadeAdmin_AndBack()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            phone.Act("tap Priya Shah", "ADMINISTRATOR_PERMISSIONS · NONE");
            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.ADMINISTRATOR_PERMISSIONS", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap 2", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap MY_TEAM.COMPANY_INFO.DONE", "[ YES ]");
            phone.Act("tap YES", "ADMINISTRATOR_PERMISSIONS · Manchester Spinningfields");

            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.ADMINISTRATOR_PERMISSIONS", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap 2", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap 2", "[ MY_TEAM.COMPANY_INFO.DONE ]");
            phone.Act("tap MY_TEAM.COMPANY_INFO.DONE", "ADMINISTRATOR_PERMISSIONS · NONE");
        }
    }

    /// <summary>Removing a member (its own backend: the member is gone afterwards).</summary>
    public sealed class TeamMemberRemovalJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ManageMember_Removing_TakesTheRowOutOfTheOpenList()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            phone.Act("tap Priya Shah", "MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.REMOVE_TEAM_MEMBER");
            phone.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.REMOVE_TEAM_MEMBER", "[ YES ]");
            var list = phone.Act("tap YES", "USERDELETED");
            Assert.Contains("· Alex Morgan ·", list);
            Assert.DoesNotContain("Priya Shah", list);
        }
    }
}
