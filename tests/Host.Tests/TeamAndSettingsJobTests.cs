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
    }
}
