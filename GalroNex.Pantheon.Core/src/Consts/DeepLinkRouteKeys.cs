using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using GalroNex.Pantheon.Core.ViewModels.Help;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using GalroNex.Pantheon.Core.ViewModels.ReportIssue;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.DeepLink;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Consts
{
    /// <summary>
    /// For all the possible routes we support
    /// </summary>
    public static class DeepLinkRouteKeys
    {
        /// <summary>
        /// For all the possible supported routes
        /// </summary>
        public static Dictionary<string, DeepLinkPageData> Routes { get; }
            = new Dictionary<string, DeepLinkPageData>
            {
                // No Params
                { ScreenId.M15_AddServiceScreen.ToString() , new DeepLinkPageData { Type = typeof(AddServicePageViewModel) } },
                { ScreenId.M18_WorkspaceSearchResultsScreen.ToString(), new DeepLinkPageData { Type = typeof(InventorySearchResultsPageViewModel) } },
                // Params: [1]
                { ScreenId.M17_SearchForLocationScreen.ToString() , new DeepLinkPageData { Type = typeof(SearchForLocationPageViewModel), Params = new List<string> { Keys.SpecifyWorkspaceId } } },
                // Params: [1]
                { ScreenId.M40_SubmitEnquiryScreen.ToString(), new DeepLinkPageData { Type = typeof(SubmitEnquiryPageViewModel), Params = new List<string> { Keys.CentreId } } },
                { ScreenId.M148_ReachOutScreen.ToString() , new DeepLinkPageData { Type = typeof(ContactCentrePageViewModel), Params = new List<string> { Keys.CentreId } } },
                { ScreenId.M145_BookMeetingRoomScreen.ToString() , new DeepLinkPageData { Type = typeof(BookCommunityMeetingRoomPageViewModel) } },
                { ScreenId.M276_BookingDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(BookingDetailsPageViewModel), Params = new List<string> { Keys.Booking } } },
                { ScreenId.M243_CancelBookingScreen.ToString() , new DeepLinkPageData { Type = typeof(CancelBookingPageViewModel) } },
                // Params: Raise any Issue Properties
                { ScreenId.M253_RaiseAnIssueScreen.ToString() , new DeepLinkPageData { Type = typeof(ReportIssuePageViewModel), Params = new List<string> { nameof(ReportIssueData.CaseType) } } },
                { ScreenId.M86_ChangePasswordScreen.ToString() , new DeepLinkPageData { Type = typeof(ChangePasswordPageViewModel) } },
                { ScreenId.M183_SettingsAndPreferencesScreen.ToString() , new DeepLinkPageData { Type = typeof(SettingsAndPreferencesPageViewModel) } },
                { ScreenId.M84_UpdateEmailScreen.ToString() , new DeepLinkPageData { Type = typeof(UpdateEmailPageViewModel) } },
                { ScreenId.M147_MyProfileScreen.ToString() , new DeepLinkPageData { Type = typeof(UpdateProfilePageViewModel) } },
                { ScreenId.M88_CallAnsweringSetupInfoScreen.ToString() , new DeepLinkPageData { Type = typeof(CallDivertIntroPageViewModel) } },
                { ScreenId.M152_ActiveCallDivertServicesInfo.ToString() , new DeepLinkPageData { Type = typeof(CallDivertSettingsPageViewModel) } },
                { ScreenId.M312_AddYourDeviceNetworksScreen.ToString() , new DeepLinkPageData { Type = typeof(AddNetworkDevicePageViewModel) } },
                // Params: [1]
                { ScreenId.M175_EditYourDeviceNetworksScreen.ToString(), new DeepLinkPageData { Type = typeof(EditNetworkDevicePageViewModel), Params = new List<string> {  Keys.NetworkDeviceId} } },
                { ScreenId.M149_ManageFavouriteLocationsScreen.ToString() , new DeepLinkPageData { Type = typeof(FavouriteLocationsPageViewModel) } },
                { ScreenId.M45_HelpCentreScreen.ToString() , new DeepLinkPageData { Type = typeof(HelpCentreLandingPageViewModel) } },
                { ScreenId.M175_SearchHelpMessageScreen.ToString() , new DeepLinkPageData { Type = typeof(HelpQuestionsPageViewModel) } },
                // Params: [1]
                { ScreenId.M96_AskboxScreen.ToString() , new DeepLinkPageData { Type = typeof(RaiseQuestionPageViewModel), Params = new List<string> { Keys.TopicId } } },
                { ScreenId.M164_LanguagePreferencesSliderScreen.ToString() , new DeepLinkPageData { Type = typeof(ChangeLanguagePreferencesViewModel) } },
                // Params: [2]
                { ScreenId.M158_PaymentDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(ReviewPaymentPageViewModel), Params = new List<string> { Keys.Invoice, Keys.PaymentModel } } },
                { ScreenId.M105_ManageBookingsScreen.ToString() , new DeepLinkPageData { Type = typeof(ManageBookingsPageViewModel) } },
                // Params: [2]
                { ScreenId.M25_ActiveCallDivertServicesInfo.ToString() , new DeepLinkPageData { Type = typeof(CallAnsweringSettingsPageViewModel), Params = new List<string> { Keys.ProductId, nameof(CallAnsweringSettingsNavigationParam.ParamsToEditCa) } } },
                { ScreenId.M106_EditCaSettingsDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(EditCASettingsDetailsPageViewModel) } },
                { ScreenId.M80_ContactsSettingsScreen.ToString() , new DeepLinkPageData { Type = typeof(ContactsSettingsPageViewModel) } },
                { ScreenId.M148_ServiceSettingsScreen.ToString() , new DeepLinkPageData { Type = typeof(ServiceSettingsPageViewModel) } },
                //Params: [2]
                { ScreenId.M160_ManageProductScreen.ToString(), new DeepLinkPageData { Type = typeof(ProductDetailsPageViewModel), Params = new List<string> { Keys.ProductId, Keys.CentreId } } },
                { ScreenId.M65_ProductsAndServices.ToString() , new DeepLinkPageData { Type = typeof(ProductsAndServicesPageViewModel) } },
                // Params: [1]
                { ScreenId.M313_ManageServiceScreen.ToString() , new DeepLinkPageData { Type = typeof(ServiceDetailsPageViewModel), Params = new List<string> { Keys.Service } } },
                { ScreenId.M38_ViewInvoicePreferencesScreen.ToString() , new DeepLinkPageData { Type = typeof(ViewInvoicePreferencesViewModel) } },
                { ScreenId.M34_AddBillingAddressScreen.ToString() , new DeepLinkPageData { Type = typeof(AddCardBillingAddressPageViewModel) } },
                { ScreenId.M101_AddCreditCardDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(AddCreditDebitCardPageViewModel) } },
                { ScreenId.M104_EditCardDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(EditCardPageViewModel) } },
                { ScreenId.M49_PaymentMethodsScreen.ToString() , new DeepLinkPageData { Type = typeof(ManagePaymentMethodsPageViewModel) } },
                { ScreenId.M369_PaymentMethodsScreen.ToString() , new DeepLinkPageData { Type = typeof(OldManagePaymentMethodsPageViewModel) } },
                { ScreenId.M3_PersonalPaymentMethodsScreen.ToString() , new DeepLinkPageData { Type = typeof(PersonalPaymentMethodsPageViewModel) } },
                // Params: [1]
                { ScreenId.M43_DepositBalanceDetails.ToString() , new DeepLinkPageData { Type = typeof(DepositBalancesPageViewModel), Params = new List<string> {  Keys.ProductId} } },
                { ScreenId.M35_DepositReturnScreen.ToString() , new DeepLinkPageData { Type = typeof(RequestDepositReturnPageViewModel) } },
                { ScreenId.M134_AdminMenuScreen.ToString() , new DeepLinkPageData { Type = typeof(AdminMenuPageViewModel) } },
                { ScreenId.M131_InviteTeamMemberScreen.ToString() , new DeepLinkPageData { Type = typeof(InviteTeamMemberPageViewModel) } },
                // Params: [1]
                { ScreenId.M93_TeamMemberDetailScreen.ToString() , new DeepLinkPageData { Type = typeof(ViewModels.Team.TeamMemberDetailViewModel), Params = new List<string> { Keys.TeamMemberId } } },
                { ScreenId.M130_ManageMemberAccessRequestScreen.ToString() , new DeepLinkPageData { Type = typeof(MemberAccessRequestsPageViewModel) } },
                { ScreenId.M82_TeamKeyContactsScreen.ToString() , new DeepLinkPageData { Type = typeof(TeamKeyContactsPageViewModel) } },
                { ScreenId.M133_TeamMembersScreen.ToString() , new DeepLinkPageData { Type = typeof(TeamMembersPageViewModel) } },
                // Params: [1]
                { ScreenId.M41_BookTourScreen.ToString() , new DeepLinkPageData { Type = typeof(BookTourPageViewModel), Params = new List<string> { Keys.CentreId } } },
                { ScreenId.M19_MeetingAvailabilitySearchResultScreen.ToString() , new DeepLinkPageData { Type = typeof(MakeBookingPageViewModel), Params = new List<string> { Keys.Workspace, Keys.TimeRange } } },
                { ScreenId.M36_SelectHostsScreen.ToString() , new DeepLinkPageData { Type = typeof(SelectHostPageViewModel) } },
                // Params: [1]
                { ScreenId.M30_CentreDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(CentreDetailsPageViewModel), Params = new List<string> { Keys.CentreId } } },
                // Params: [1]
                { ScreenId.M153_ManageCentreScreen.ToString() , new DeepLinkPageData { Type = typeof(ManageCentrePageViewModel), Params = new List<string> { Keys.CentreId } } },
                // Params: [1]
                { ScreenId.M146_MyQuickAccessScreen.ToString() , new DeepLinkPageData { Type = typeof(QuickAccessPageViewModel), Params = new List<string> { Keys.User } } },
                { ScreenId.M182_MyProfileScreen.ToString() , new DeepLinkPageData { Type = typeof(MyProfilePageViewModel) } },
                { ScreenId.M1_EmailRegistration.ToString() , new DeepLinkPageData { Type = typeof(EmailRegistrationPageViewModel), LogoutRequired = true } },
                { ScreenId.M26_LoginWelcomeScreen.ToString() , new DeepLinkPageData { Type = typeof(LoginWelcomePageViewModel), LogoutRequired = true } },
                { ScreenId.M92_PasswordRecovery.ToString() , new DeepLinkPageData { Type = typeof(PasswordRecoveryPageViewModel), LogoutRequired = true } },
                // Params: [1]
                { ScreenId.M248_PendingInvitationNotification.ToString() , new DeepLinkPageData { Type = typeof(PendingInvitationPageViewModel), Params = new List<string> {  Keys.Invitation } } },
                { ScreenId.M113_SetupCompanyAccountScreen.ToString() , new DeepLinkPageData { Type = typeof(SetupCompanyAccountPageViewModel) } },
                //Params [1]
                { ScreenId.M193_NetworkDevicesScreen.ToString() , new DeepLinkPageData { Type = typeof(NetworkDevicesPageViewModel), Params = new List<string> { Keys.User } } },
                { ScreenId.M156_NetworkDeviceUsageReportScreen.ToString() , new DeepLinkPageData { Type = typeof(ViewUsageReportPageViewModel) } },
                { ScreenId.M39_HomeScreen.ToString(), new DeepLinkPageData { Type = typeof(HomePageViewModel) } },
                { ScreenId.M47_SearchHomeScreen.ToString(),new DeepLinkPageData { Type = typeof(SearchHomePageViewModel) } },
                { ScreenId.M73_AccountMenuScreen.ToString() , new DeepLinkPageData { Type = typeof(AccountMenuPageViewModel) } },
                { ScreenId.M140_CompanyDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(CompanyDetailsPageViewModel) } },
                // Params: [1]
                { ScreenId.M151_DocumentsScreen.ToString() , new DeepLinkPageData { Type = typeof(DocumentsPageViewModel), Params = new List<string> {  Keys.User } } },
                { ScreenId.M136_EditCompanyDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(EditCompanyDetailsPageViewModel) } },
                { ScreenId.M250_InvoiceDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(InvoicesAndTransactionsDetailsPageViewModel), Params = new List<string> { Keys.Invoice } } },
                { ScreenId.M52_InvoicesAndTransactionsScreen.ToString() , new DeepLinkPageData { Type = typeof(InvoicesAndTransactionsPageViewModel) } },
                { ScreenId.M307_ManageAccountsScreen.ToString() , new DeepLinkPageData { Type = typeof(ManageAccountsPageViewModel) } },
                { ScreenId.M67_MembershipDetailsScreen.ToString() , new DeepLinkPageData { Type = typeof(MembershipDetailsPageViewModel),  Params = new List<string> { Keys.Membership } } },
                {ScreenId.M198_MyMembershipsScreen.ToString() , new DeepLinkPageData { Type = typeof(MembershipsPageViewModel) } },
                { ScreenId.M66_SwitchAccountsScreen.ToString() , new DeepLinkPageData { Type = typeof(SwitchAccountsPageViewModel) } },
                { ScreenId.M157_CentreKeyContactsScreen.ToString() , new DeepLinkPageData { Type = typeof(CentreKeyContactsPageViewModel)} },
                { ScreenId.M130_ManageTeamMemberPermissionScreen.ToString() , new DeepLinkPageData { Type = typeof(ManageAdminPermissionsPageViewModel) } },
                { ScreenId.M20_ReviewBookingScreen.ToString() , new DeepLinkPageData { Type = typeof(ReviewBookingPageViewModel) } },
                { ScreenId.M4_CompleteProfileScreen.ToString() , new DeepLinkPageData { Type = typeof(CompleteProfilePageViewModel) } },
                { ScreenId.M2_ConfirmEmailCode.ToString() , new DeepLinkPageData { Type = typeof(ConfirmEmailPageViewModel) } },
                { ScreenId.M28_OnboardingScreen.ToString() , new DeepLinkPageData { Type = typeof(OnboardingPageViewModel) } },
                { ScreenId.M17_PasswordRecoveryInfoScreen.ToString() , new DeepLinkPageData { Type = typeof(PasswordRecoveryInfoPageViewModel) } },
                { ScreenId.M11_RegistrationCompletedScreen.ToString() , new DeepLinkPageData { Type = typeof(RegistrationCompletedPageViewModel) } },
                { ScreenId.M12_RegistrationProfileScreen.ToString() , new DeepLinkPageData { Type = typeof(RegistrationProfilePageViewModel) } },
                { ScreenId.M135_ResetPasswordScreen.ToString() , new DeepLinkPageData { Type = typeof(ResetPasswordPageViewModel) } },
                { ScreenId.M23_ConfirmBooking.ToString() , new DeepLinkPageData { Type = typeof(ConfirmBookingPageViewModel) } },
                // Params: [1]
                { ScreenId.M3_VerifyEmailScreen.ToString() , new DeepLinkPageData { Type = typeof(VerifyEmailPageViewModel), Params = new List<string> { Keys.IsNewEmailKey } } },
                { ScreenId.M114_ActivateCallDivertScreen.ToString() , new DeepLinkPageData { Type = typeof(CallDivertActivatePageViewModel) } },
                { ScreenId.M115_CallDivertConfirmationScreen.ToString() , new DeepLinkPageData { Type = typeof(CallDivertConfirmationPageViewModel) } },
                { ScreenId.M116_CallDivertEditPhoneScreen.ToString() , new DeepLinkPageData { Type = typeof(CallDivertEditPhonePageViewModel) } },
                { ScreenId.M118_CallDivertSetUpPhoneScreen.ToString() , new DeepLinkPageData { Type = typeof(CallDivertSetupPhonePageViewModel) } },
                { ScreenId.M66_BusinessContinuityScreen.ToString() , new DeepLinkPageData { Type = typeof(BusinessContinuityPageViewModel) } },
                { ScreenId.M61_EndAgreementScreen.ToString() , new DeepLinkPageData { Type = typeof(EndAgreementConfirmationPageViewModel) } },
                { ScreenId.M185_ReviewCentreScreen.ToString() , new DeepLinkPageData { Type = typeof(ReviewCentreServicesPageViewModel) } },
                { ScreenId.M63_InvoicePreferencesInfoScreen.ToString() , new DeepLinkPageData { Type = typeof(InvoicePreferencesTooltipPageViewModel) } },
                { ScreenId.M41_AddPaymentMethodScreen.ToString() , new DeepLinkPageData { Type = typeof(AddPaymentMethodPageViewModel) } },
                { ScreenId.M159_ReplacePaymentMethodScreen.ToString() , new DeepLinkPageData { Type = typeof(ReplacePaymentPageViewModel) } },
                { ScreenId.M53_DdAddOrChooseAccountScreen.ToString() , new DeepLinkPageData { Type = typeof(AccountSelectionPageViewModel) } },
                { ScreenId.M186_CentreSelectionScreen.ToString() , new DeepLinkPageData { Type = typeof(CentreSelectionPageViewModel) } },
                { ScreenId.M162_SetUpDDScreen.ToString() , new DeepLinkPageData { Type = typeof(SetupDirectDebitPageViewModel) } },
                { ScreenId.M169_DirectDebitStartScreen.ToString() , new DeepLinkPageData { Type = typeof(DirectDebitPageViewModel) } },
                { ScreenId.M167_DDReview.ToString() , new DeepLinkPageData { Type = typeof(ReviewDirectDebitPageViewModel) } },
                { ScreenId.M168_SimpleDDPageScreen.ToString() , new DeepLinkPageData { Type = typeof(SimpleDirectDebitPageViewModel) } },
                { ScreenId.M30_CentreDetailMapScreen.ToString() , new DeepLinkPageData { Type = typeof(CentreDetailsMapPageViewModel) } },
                { ScreenId.M18_WorkspaceSearchMapScreen.ToString() , new DeepLinkPageData { Type = typeof(InventorySearchMapPageViewModel) } },
                { ScreenId.M17_SearchForLocationMapViewScreen.ToString(), new DeepLinkPageData { Type = typeof(SearchForLocationMapPageViewModel) } },
                { ScreenId.M90_RecurrenceInitialBookingQuestionScreen.ToString() , new DeepLinkPageData { Type = typeof(PickRecurrenceBookingPageViewModel) } },
                { ScreenId.M14_RecurrenceEndScreen.ToString() , new DeepLinkPageData { Type = typeof(RecurrenceEndPageViewModel) } },
                { ScreenId.M120_RecurrenceInitialNoOfInstanceQuestionScreen.ToString() , new DeepLinkPageData { Type = typeof(RecurrenceNoOfInstancePageViewModel) } },
                { ScreenId.M121_RecursEveryScreen.ToString() , new DeepLinkPageData { Type = typeof(RecursEveryPageViewModel) } },
                { ScreenId.M122_RecurringOnDayScreen.ToString() , new DeepLinkPageData { Type = typeof(RecursOnDayPageViewModel) } },
                { ScreenId.M40_AvailabilityTimeSlotsScreen.ToString() , new DeepLinkPageData { Type = typeof(AvailableTimesViewModel) } },
                { ScreenId.M47_ShiftWorkspaceSelectorScreen.ToString() , new DeepLinkPageData { Type = typeof(SelectWorkspaceViewModel) } },
                { ScreenId.M21_InviteAttendeesScreen.ToString() , new DeepLinkPageData { Type = typeof(InviteAttendeesViewModel) } },
                { ScreenId.M37_InvoicePreferencesSettingsScreen.ToString() , new DeepLinkPageData { Type = typeof(UpdateInvoicePreferencesViewModel) } },
                {
                    // Params: [1]
                    ScreenId.M291_DigitalAgreementsScreen.ToString(),
                    new DeepLinkPageData
                    {
                        LogoutRequired = true,
                        Type = typeof(WebAuthenticationPageViewModel),
                        Params = new List<string> { Constants.Navigation.RelativeUris.AuthenticationArea.DigitalAgreements }
                    }
                },
                {
                    // Params: [1]
                    ScreenId.M292_PayYourBillScreen.ToString(),
                    new DeepLinkPageData
                    {
                        LogoutRequired = true,
                        Type = typeof(WebAuthenticationPageViewModel),
                        Params = new List<string> { Constants.Navigation.RelativeUris.AuthenticationArea.MakePayment }
                    }
                },
                { ScreenId.M24_ShareFeedbackScreen.ToString() , new DeepLinkPageData { Type = typeof(MakeAReferralPageViewModel) } },
                // Params: [1] (the Base64Url sign-in link info LoginService.GetAutoLoginUrl reads)
                { ScreenId.AutoLogin.ToString() , new DeepLinkPageData { Type = typeof(WebAuthenticationPageViewModel), LogoutRequired = true, Params = new List<string> { Keys.UserId } } },
                {
                    // Params: [1]
                    ScreenId.M275_UpdateSecurityPreferencesScreen.ToString(),
                    new DeepLinkPageData()
                    {
                        LogoutRequired = true,
                        IncludeOnlyUrlInParams = true,
                        Type = typeof(WebAuthenticationPageViewModel),
                        Params = new List<string> { Keys.Uri },
                        RequiredAlternativeQueryTrigger = Constants.Navigation.RelativeUris.UrlQueryKeyValuePairs.HasStoredPassword,
                        AlternativePage = new DeepLinkPageData()
                        {
                            IncludeOnlyUrlInParams = true,
                            ResetNavigationStackToCurrent = true,
                            Type = typeof(WebUpdateSecurityPreferencesPageViewModel),
                            Params = new List<string> { Keys.Navigation}
                        }
                    }
                },
            };
    }
}
