// Tests of the membership card and the team list export, driven through the host stand-in against the backend stand-in.
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Host.Tests
{
    /// <summary>The seeded user's membership card and the Team tab's member list export.</summary>
    public sealed class MembershipAndExportJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void Membership_RevealingTheQrCode_OpensTheQrPopup()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 5", "Mr Alex Morgan");
            phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.MEMBERSHIPS", "BW00 0070 01");
            var popup = phone.Act("tap QUICK_ACCESS.MEMBERSHIP.REVAL_QR_CODE", "popup QrCodePopupPage");
            for (var i = 0; i < 20 && popup.Contains("busy"); i++, Thread.Sleep(300)) popup = phone.Act("screen", "QrCodePopupPage");
            Assert.DoesNotContain("busy", popup); // the QR image of the card came from the backend
        }

        [Fact]
        public void ManageTeam_DownloadCsv_SavesTheMemberListInDownloads()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            phone.Act("tap MY_TEAM.TEAM_MEMBERS.DOWNLOAD_CSV", "TeamMembersPage");

            var saved = Path.Combine(phone.Data, "Downloads", "team-members.csv");
            for (var end = DateTime.UtcNow.AddSeconds(30); !File.Exists(saved) && DateTime.UtcNow < end; Thread.Sleep(300)) { }
            Assert.True(File.Exists(saved));
            Assert.Contains("Priya", File.ReadAllText(saved));
        }
    }
}
