// Tests of the referral, call answering and call divert jobs, driven through the host stand-in against the backend stand-in.
using Xunit;

namespace Host.Tests
{
    /// <summary>Referring someone, changing the call answering details and diverting calls, as the seeded user (Alex Morgan).</summary>
    public sealed class ReferralAndCallsJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void Referral_WithTheReferredPersonsDetails_IsSentAndTheFormCleared()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "MAKEAREFERRALMENUITEM");
            phone.Act("tap MAKEAREFERRALMENUITEM", "REFERRALREWARDMESSAGETEXT");
            phone.Act("type 2 Jamie", "[Jamie]");
            phone.Act("type 4 Lee", "[Lee]");
            phone.Act("type 6 jamie.lee@contoso.example", "[jamie.lee@contoso.example]");
            phone.Act("type 9 7700 900456", "[7700900456]"); // leaving the field has the backend check and format the number
            phone.Act("type 10 Manchester", "TESTCENTRE: [Manchester]");
            phone.WaitFor("▸ Manchester, UK"); // the place suggestions take the centres' place
            phone.Act("tap Manchester, UK", "TESTCENTRE: [Manchester, UK]");
            phone.Act("toggle 12", "ACCOUNT.MAKE_A_REFERRAL_PAGE.SUBMIT ]\n");

            var sent = phone.Act("tap ACCOUNT.MAKE_A_REFERRAL_PAGE.SUBMIT", "REFERRALINFORMATIONSENTMESSAGETEXT");
            Assert.Contains("MakeAReferralPage", sent);
            Assert.DoesNotContain("[Jamie]", sent);
        }

        [Fact]
        public void CallAnswering_ChangingTheShortDescription_IsSavedAndShownOnReturn()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "SERVICESETTINGS");
            phone.Act("tap SERVICESETTINGS", "Call answering (1)");
            phone.Act("tap 5", "[Design studio]"); // the call answering service's MANAGE
            phone.Act("tap Edit details", "[SPECIALINSTRUCTIONS]");
            phone.Act("type 4 Design and branding studio", "EDIT_CA_SETTINGS_DETAILS_PAGE.UPDATE ]\n");

            // Back on the settings page, they are read again from the backend.
            phone.Act("tap ACCOUNT.SERVICE_SETTINGS.EDIT_CA_SETTINGS_DETAILS_PAGE.UPDATE", "CallAnsweringSettingsPage");
            phone.WaitFor("[Design and branding studio]");

            phone.Act("back", "Call answering (1)");
            phone.Act("tap 5", "[Design and branding studio]");
        }

        [Fact]
        public void CallDivert_SetUpToMyMobile_IsOnAndCanBeTurnedOff()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "▸ AM");
            phone.Act("tap AM", "ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT · ›"); // shown once the phone system's centres load
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT", "CallDivertIntroPage");
            phone.Act("tap ORGANISATION_AND_PROFILE.CALL_MANAGMENT.CALL_DIVERT_INTRO.NEXT_BUTTON", "CallDivertActivatePage");
            phone.Act("tap ORGANISATION_AND_PROFILE.CALL_MANAGMENT.CALL_DIVERT_ACTIVATE.CENTRE", "Manchester Spinningfields");
            phone.Act("tap 4", "[5] (*)");
            phone.Act("tap PICKER.SELECT", "CENTRE · Manchester Spinningfields");
            phone.Act("type 3 3107", "[3107]");
            phone.Act("type 5 5678", "CALL_DIVERT_ACTIVATE.NEXT_BUTTON ]\n");

            phone.Act("tap ORGANISATION_AND_PROFILE.CALL_MANAGMENT.CALL_DIVERT_ACTIVATE.NEXT_BUTTON", "CallDivertSetupPhonePage");
            phone.Act("tap 4", "[4] (*)"); // the mobile
            phone.Act("type 5 +44 7700 900456", "CALL_DIVERT_PHONE_SETUP.CONFIRM_BUTTON ]\n");
            phone.Act("tap ORGANISATION_AND_PROFILE.CALL_MANAGMENT.CALL_DIVERT_PHONE_SETUP.CONFIRM_BUTTON", "CALLDIVERTWASSUCCESSFULWITHDESTINATION");
            phone.Act("tap ORGANISATION_AND_PROFILE.CALL_MANAGMENT.CALL_DIVERT_CONFIRMATION.RETURN_TO_PROFILE_BUTTON", "MY_PROFILE_PAGE.CALL_DIVERT_SETTINGS · ›");

            var on = phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT_SETTINGS", "switch on");
            Assert.Contains("Manchester Spinningfields", on);
            phone.Act("toggle 2", "switch off");

            // Opened again, the settings come from the backend, which keeps it off.
            phone.Act("back", "MyProfilePage");
            phone.Act("tap ORGANISATION_AND_PROFILE.MY_PROFILE_PAGE.CALL_DIVERT_SETTINGS", "switch off");
        }
    }
}
