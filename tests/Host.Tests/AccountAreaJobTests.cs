// Tests of the Account area's jobs (company address, products and services, bookings report, documents, memberships), through the app's own screens.
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Host.Tests
{
    /// <summary>Account area jobs as the seeded user (Alex Morgan, Northwind Studio Ltd).</summary>
    public sealed class AccountAreaJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void EditsKeptAfterAPopup_TheNewAddressIsSaved_AndAServiceIsCancelled()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "COMPANYDETAILSMENUITEM");
            phone.Act("tap COMPANYDETAILSMENUITEM", "+44 20 7946 0101");
            phone.Act("tap ACCOUNT.COMPANY_DETAILS_PAGE.EDIT", "field: [2079460101]");
            phone.Act("type 7 Bristol", "field: [Bristol]");
            phone.Act("done 13", "[ ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.SAVE ]\n");
            phone.Act("tap ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.SAVE", "ACCOUNT.UPDATE_BACKDATE_POPUP.UPDATE");
            phone.Act("tap ACCOUNT.UPDATE_BACKDATE_POPUP.UPDATE", "REISSUEINVOICESACCEPT");
            var saved = phone.Act("tap REISSUEINVOICESACCEPT", "14 Tooley Street, Bristol, SE1 2QN");
            Assert.Contains("CompanyDetailsPage", saved);

            phone.Act("back", "PRODUCTSANDSERVICESMENUITEM");
            phone.Act("tap PRODUCTSANDSERVICESMENUITEM", "IT services");
            phone.Act("tap 8", "Mail handling");
            phone.Act("tap 10", "Mail forwarding (1)");
            phone.Act("tap 6", "[ DELETE ]");
            phone.Act("tap DELETE", "SERVICEDELETESECONDARYMESSAGE");
            phone.Act("tap 4", "SERVICEDELETESUCCESS");
        }

        [Fact]
        public void BookingsUtilisationReport_IsDownloaded_AndTheCancelledBookingsFilterChangesTheList()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "BOOKINGSMENUITEM");
            var list = phone.Act("tap BOOKINGSMENUITEM", "Borough Room - ");
            Assert.DoesNotContain("90010000", list); // cancelled

            phone.Act("tap BOOKING.MANAGE_BOOKINGS.CREATE_REPORT", "BOOKING.USAGE_REPORT.DOWNLOAD_CSV");
            phone.Act("tap BOOKING.USAGE_REPORT.DOWNLOAD_CSV", "BookingsUtilisationReportPage");
            var saved = Path.Combine(phone.Data, "Downloads", "bookings-utilisation.csv");
            for (var end = DateTime.UtcNow.AddSeconds(30); !File.Exists(saved) && DateTime.UtcNow < end; Thread.Sleep(300)) { }
            Assert.True(File.Exists(saved));

            phone.Act("back", "ManageBookingsPage");
            phone.Act("tap SEARCH_FILTER_COMPONENT.FILTER_EMPTY_TITLE (2)", "FILTER OUT CANCELLED BOOKINGS"); // from today, and only own bookings
            phone.Act("tap outside the popup", "FilterFoldersPopupPage"); // a full-page popup stays open
            phone.Act("tap FILTER OUT CANCELLED BOOKINGS", "[x]");
            var filtered = phone.Act("tap FILTER_POPUP.BUTTON_TEXT.APPLY", "90010000");
            Assert.Contains("FILTER_EMPTY_TITLE (3) ]\n", filtered.Replace("\r", ""));
        }

        [Fact]
        public void DocumentPreferences_TheWebsiteIsSaved_AndShownAgain()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "DOCUMENTSSETTINGSMENUITEM");
            phone.Act("tap DOCUMENTSSETTINGSMENUITEM", "[https://documents.example/northwind]");
            phone.Act("type 3 https://docs.example/northwind-files", "[https://docs.example/northwind-files]");
            phone.Act("tap ACCOUNT.DOCUMENTS_SETTINGS_POPUP.UPDATE", "DOCUMENTSSETTINGSSAVEDMESSAGE");
            var again = phone.Act("tap DOCUMENTSSETTINGSMENUITEM", "DocumentsSettingsPopupPage");
            Assert.Contains("[https://docs.example/northwind-files]", again);
        }

        [Fact]
        public void AccountMemberships_ADetailsPageOpens_ItsBenefitsShow_AndATerminationIsRequestedAndConfirmed()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "MEMBERSHIPSMENUITEM");
            phone.Act("tap MEMBERSHIPSMENUITEM", "Businessworld · Alex Morgan");
            phone.Act("tap Businessworld", "ACCOUNT.MEMBERSHIP_DETAILS_PAGE.CANCEL_MEMBERSHIP");
            phone.Act("tap ACCOUNT.MEMBERSHIP_DETAILS_PAGE.BENEFITS", "BENEFIT_TWOPERCENTDISCOUNTAVAILABLEWALLETLITE 10%"); // the classification's discount
            phone.Act("tap 2", "[3] [ ACCOUNT.MEMBERSHIP_DETAILS_PAGE.CANCEL_MEMBERSHIP ]");
            phone.Act("tap ACCOUNT.MEMBERSHIP_DETAILS_PAGE.CANCEL_MEMBERSHIP", "CANCELMEMBERSHIPCONFIRMATION");
            var ended = phone.Act("tap YES", "MEMBERSHIPMESSAGE");
            Assert.Contains("MembershipDetailsPage", ended);
            Assert.DoesNotContain("CANCEL_MEMBERSHIP ]", ended);
        }

        [Fact]
        public void ExpiredProducts_TheExpiredTabLoadsTheEndedAgreement()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "PRODUCTSANDSERVICESMENUITEM");
            phone.Act("tap PRODUCTSANDSERVICESMENUITEM", "IT services");
            var expired = phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.EXPIRED", "AGREEMENTS.CATEGORY.PARKING_SPACES");
            Assert.Contains("London Bridge Quarter", expired);
        }

        [Fact]
        public void AnInviteesLanguage_IsChosen_AndKeptForTheInvitee()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tap Thames Room", "BOOKING.BOOKING_DETAILS.ADD_ATTENDEES");
            phone.Act("tap BOOKING.BOOKING_DETAILS.ADD_ATTENDEES", "InviteAttendeesPage");
            phone.Act("type 3 guest.one@example.com", "CHANGE_LANGUAGE_PREFERENCES");
            phone.Act("tap 6", "guest.one@example.com · English");
            phone.Act("tap guest.one@example.com", "PICKER.SELECT");
            phone.Act("tap 4", "(*) Français"); // the row of the second language
            phone.Act("tap PICKER.SELECT", "guest.one@example.com · Français");
            phone.Act("back", "InviteAttendeesPage"); // left without Done: the first language stays
            phone.Act("tap 6", "guest.one@example.com · English");
            phone.Act("tap guest.one@example.com", "PICKER.SELECT");
            phone.Act("tap 4", "(*) Français");
            phone.Act("tap PICKER.SELECT", "guest.one@example.com · Français");
            phone.Act("tap PICKER.DONE", "InviteAttendeesPage");
            phone.Act("tap 6", "guest.one@example.com · Français");
        }
    }
}
