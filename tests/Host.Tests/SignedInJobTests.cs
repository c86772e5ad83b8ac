// Tests of the app's jobs for a signed-in user, driven through the host stand-in against the backend stand-in.
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each test class starts its own backend on the same address, so the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Host.Tests
{
    /// <summary>Jobs of a signed-in user (Alex Morgan of the seeded store), through the app's own screens.</summary>
    public sealed class SignedInJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void CompanyPicker_ListsTheUsersAccounts_AndSwitchesToTheOther()
        {
            using var phone = Phone.SignedIn();
            var picker = phone.Act("tap NORTHWIND STUDIO LTD", "Morgan Consulting");
            Assert.Contains("SwitchAccountsPage", picker);
            Assert.Contains("FA-300200", picker);

            var home = phone.Act("tap Morgan Consulting", "MORGAN CONSULTING · FA-300200");
            Assert.Contains("HomePage", home);
            Assert.DoesNotContain("NORTHWIND STUDIO LTD", home);

            // The backend keeps the chosen account for the user: back to the first, for the other tests.
            phone.Act("tap MORGAN CONSULTING", "Northwind Studio Ltd");
            phone.Act("tap Northwind Studio Ltd", "NORTHWIND STUDIO LTD · FA-300100");
        }

        [Fact]
        public void AnUpcomingBookingOnHome_OpensItsDetails()
        {
            using var phone = Phone.SignedIn();
            var details = phone.Act("tap Thames Room", "BookingDetailsPage");
            Assert.Contains("90010001", details);
            Assert.Contains("London Bridge Quarter · 32 London Bridge Street", details);
            Assert.Contains("BOOKING.BOOKING_DETAILS.CANCEL_BOOKING", details);
        }

        [Fact]
        public void ABooking_IsCancelledFromItsDetails()
        {
            // 90010003 (Borough Room) is seeded for this test alone; the others use 90010001.
            using (var phone = Phone.SignedIn())
            {
                phone.Act("tap Borough Room", "BOOKING.BOOKING_DETAILS.CANCEL_BOOKING");
                var cancel = phone.Act("tap BOOKING.BOOKING_DETAILS.CANCEL_BOOKING", "CancelBookingPage");
                Assert.Contains("Borough Room", cancel);

                // The page's two buttons carry no text: confirm is the last one.
                var confirm = Regex.Matches(cancel, @"\[(\d+)\] \[ icon").Last().Groups[1].Value;
                var details = phone.Act("tap " + confirm, "MESSAGE_BOOKINGCANCELLEDFREE");
                Assert.Contains("BookingDetailsPage", details);
            }

            using var again = Phone.SignedIn();
            var home = again.WaitFor("Thames Room - ");
            Assert.DoesNotContain("90010003", home);
        }

        [Fact]
        public void EditProfile_SavesTheNewName_AndTheEditPageLoadsIt()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "alex.morgan@northwind.example");
            var edit = phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.EDIT_PROFILE", "FIRST_NAME*: [Alex]");
            Assert.Contains("[ ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.DONE ] (disabled)", edit);

            phone.Act("type 3 Alexandra", "FIRST_NAME*: [Alexandra]");
            phone.Act("tap ORGANISATION_AND_PROFILE.UPDATE_PROFILE_PAGE.DONE", "MyProfilePage");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.EDIT_PROFILE", "FIRST_NAME*: [Alexandra]");
        }

        [Fact]
        public void QuickAccess_SignedIn_ShowsTheUsersAccessTabs_AndTheirMemberships()
        {
            using var phone = Phone.SignedIn();
            var quickAccess = phone.Act("tab 5", "Mr Alex Morgan");
            Assert.Contains("QUICK_ACCESS.QUICK_ACCESS_PAGE.UNLOCK_DOOR", quickAccess);
            Assert.DoesNotContain("GENERAL.NO_ACCESS_VIEW", quickAccess);

            var memberships = phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.MEMBERSHIPS", "BW00 0070 01"); // the seeded membership, loaded when its tab is chosen
            Assert.DoesNotContain("!!", memberships);
        }

        [Fact]
        public void InvoicesAndTransactions_ShowsTheBalanceDueOfTheSeededInvoices()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "INVOICESANDTRANSACTIONSMENUITEM");
            var invoices = phone.Act("tap INVOICESANDTRANSACTIONSMENUITEM", "£252.00"); // GB101-000502: 210 + 42 tax, unpaid
            Assert.Contains("InvoicesAndTransactionsPage", invoices);
            Assert.Contains("United Kingdom", invoices);
        }

        [Fact]
        public void ManageTeam_ListsTheSeededTeamMembers()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
            var team = phone.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
            Assert.Contains("TeamMembersPage", team);
            Assert.Contains("Morgan · Northwind Studio Ltd", team); // the first name may be changed by the edit profile test
        }
    }
}
