/*
 * Fills a DryIoc container with the app's screens, so that each view and its view model can later
 * be resolved from it. RegisterViewModels is the single entry point and does all its work in one
 * pass. It registers the root navigation page by hand under two lookups, gives MainPage and a
 * group of helper types plain registrations under their own classes, and hands the long lists of
 * page and popup pairs to the RegisterViewModel and RegisterPopupViewModel helpers of the partial
 * AppSetup class. All of it must run before the container is asked for any of these types, because
 * DryIoc's default rules resolve only types that are already registered.
 */
using GalroNex.Pantheon.Accounts;
using GalroNex.Pantheon.Accounts.Documents;
using GalroNex.Pantheon.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Accounts.Bookings;
using GalroNex.Pantheon.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Accounts.CallLogs;
using GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Accounts.NetworkDevices;
using GalroNex.Pantheon.Accounts.ServiceSettings;
using GalroNex.Pantheon.Accounts.UploadFinancialDocumentation;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Common.PopupPages.Filters;
using GalroNex.Pantheon.Common.Pages.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using GalroNex.Pantheon.Core.ViewModels.Documents;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress;
using GalroNex.Pantheon.Core.ViewModels.Help;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using GalroNex.Pantheon.Core.ViewModels.ReportIssue;
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Help;
using GalroNex.Pantheon.Home;
using GalroNex.Pantheon.Main;
using GalroNex.Pantheon.OnBoarding;
using GalroNex.Pantheon.OrganisationAndProfile;
using GalroNex.Pantheon.OrganisationAndProfile.CallManagment;
using GalroNex.Pantheon.QuickAccess;
using GalroNex.Pantheon.Search;
using GalroNex.Pantheon.Search.CentreDetails;
using GalroNex.Pantheon.Search.AddService;
using GalroNex.Pantheon.Search.Availability;
using GalroNex.Pantheon.Search.Booking;
using GalroNex.Pantheon.Search.Membership;
using GalroNex.Pantheon.Search.ReviewBooking;
using GalroNex.Pantheon.Search.VirtualOffice;
using GalroNex.Pantheon.Team;
using GalroNex.Pantheon.Policies;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using GalroNex.Pantheon.Search.Booking.Recurrence;
using GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings;
using GalroNex.Pantheon.Home.BusinessSavings;
using DryIoc;

namespace GalroNex.Pantheon.Application
{
    public partial class AppSetup
    {
        /// <summary>
        /// Takes the container to fill, only adds registrations and returns nothing, so the caller
        /// must later resolve pages from this same container. Running it twice on one container
        /// would register every type again. What DryIoc then does with the duplicates depends on
        /// the container's IfAlreadyRegistered rule, which is set outside this method. DryIoc does
        /// not care about the order of registrations made before resolution. Grouping the calls
        /// into pages, pickers, plain types and popups only makes the list easier to read.
        /// </summary>
        private void RegisterViewModels(IContainer container)
        {

            // The root navigation page's view model is registered under its own class, with the
            // container's default reuse because no reuse argument is passed. Its view is
            // registered by hand below instead of through RegisterViewModel, so the view model
            // needs this line of its own. Without it, the container could not supply the view
            // model for that page.
            container.Register<ApplicationNavigationPageViewModel>();
            // Made.Of with a lambda makes DryIoc build the page through this parameterless
            // constructor call instead of choosing a constructor itself. As a result the page gets
            // no dependencies injected through its constructor. This registration answers requests
            // for the generic IView of ApplicationNavigationPageViewModel, so code that knows only
            // the view model type can ask for its view.
            container.Register<IView<ApplicationNavigationPageViewModel>, ApplicationNavigationPage>(made: Made.Of(() => new ApplicationNavigationPage()));
            // The same page is registered a second time, as the non-generic IView under a key from
            // GetServiceKey for ApplicationNavigationPageViewModel, so a lookup that has only the
            // key can still find it. These are two separate factories, so any reuse applies to
            // each one alone and the two lookups need not return the same instance. Keyed lookups
            // must use whatever key GetServiceKey produces for this view model type.
            container.Register<IView, ApplicationNavigationPage>(made: Made.Of(() => new ApplicationNavigationPage()), serviceKey: this.GetServiceKey<ApplicationNavigationPageViewModel>());
            // Unlike the navigation page, MainPage and its view model get no IView or keyed
            // registration here, only plain registrations under their concrete classes. They can
            // therefore be obtained by class but not through a view interface or a service key.
            container.Register<MainPage>();
            container.Register<MainPageViewModel>();

            // Each full-page pair from here down goes to RegisterViewModel with the view type
            // first and the view model type second. The type arguments, not the class names, bind
            // a view to its view model. Some pairs do not follow the Page and PageViewModel
            // naming, so check the arguments rather than the names when editing a line.
            this.RegisterViewModel<SearchHomePage, SearchHomePageViewModel>(container);
            this.RegisterViewModel<MainAuthorizedTabbedPage, MainAuthorizedTabbedPageViewModel>(container);
            this.RegisterViewModel<AdminMenuPage, AdminMenuPageViewModel>(container);
            this.RegisterViewModel<InviteTeamMemberPage, InviteTeamMemberPageViewModel>(container);
            this.RegisterViewModel<TeamMembersPage, TeamMembersPageViewModel>(container);
            this.RegisterViewModel<TeamKeyContactsPage, TeamKeyContactsPageViewModel>(container);
            this.RegisterViewModel<RegistrationCompletedPage, RegistrationCompletedPageViewModel>(container);
            this.RegisterViewModel<AccountMenuPage, AccountMenuPageViewModel>(container);
            this.RegisterViewModel<CompanyDetailsPage, CompanyDetailsPageViewModel>(container);
            this.RegisterViewModel<SwitchAccountsPage, SwitchAccountsPageViewModel>(container);
            this.RegisterViewModel<ManageAccountsPage, ManageAccountsPageViewModel>(container);
            this.RegisterViewModel<MakeAReferralPage, MakeAReferralPageViewModel>(container);
            // The six CallDivert screens are registered as six independent pairs. Nothing here
            // orders them as steps, so any flow between them is decided where they are navigated
            // to.
            this.RegisterViewModel<CallDivertSettingsPage, CallDivertSettingsPageViewModel>(container);
            this.RegisterViewModel<CallDivertEditPhonePage, CallDivertEditPhonePageViewModel>(container);
            this.RegisterViewModel<CallDivertSetupPhonePage, CallDivertSetupPhonePageViewModel>(container);
            this.RegisterViewModel<CallDivertIntroPage, CallDivertIntroPageViewModel>(container);
            this.RegisterViewModel<CallDivertActivatePage, CallDivertActivatePageViewModel>(container);
            this.RegisterViewModel<CallDivertConfirmationPage, CallDivertConfirmationPageViewModel>(container);
            this.RegisterViewModel<CentreDetailsPage, CentreDetailsPageViewModel>(container);
            this.RegisterViewModel<CentreDetailsMapPage, CentreDetailsMapPageViewModel>(container);
            this.RegisterViewModel<SearchForLocationPage, SearchForLocationPageViewModel>(container);
            this.RegisterViewModel<MyProfilePage, MyProfilePageViewModel>(container);
            this.RegisterViewModel<DeleteAppProfilePage, DeleteAppProfilePageViewModel>(container);
            this.RegisterViewModel<SettingsAndPreferencesPage, SettingsAndPreferencesPageViewModel>(container);
            this.RegisterViewModel<MakeBookingPage, MakeBookingPageViewModel>(container);
            this.RegisterViewModel<AddVirtualOfficePage, AddVirtualOfficePageViewModel>(container);
            this.RegisterViewModel<AddVirtualOfficeNotAvailablePage, AddVirtualOfficeNotAvailablePageViewModel>(container);
            this.RegisterViewModel<ReviewAndConfirmPurchasePage, ReviewAndConfirmPurchasePageViewModel>(container);
            // AvailableTimesPage pairs with AvailableTimesViewModel, which has no Page in its
            // name, and SelectWorkspacePage below follows the same pattern. If either class of
            // such a pair is renamed, the matching type argument here must change with it.
            this.RegisterViewModel<AvailableTimesPage, AvailableTimesViewModel>(container);
            this.RegisterViewModel<InventorySearchResultsPage, InventorySearchResultsPageViewModel>(container);
            this.RegisterViewModel<SelectWorkspacePage, SelectWorkspaceViewModel>(container);
            this.RegisterViewModel<ReviewBookingPage, ReviewBookingPageViewModel>(container);
            this.RegisterViewModel<InventorySearchMapPage, InventorySearchMapPageViewModel>(container);
            this.RegisterViewModel<SearchForLocationMapPage, SearchForLocationMapPageViewModel>(container);
            this.RegisterViewModel<ConfirmBookingPage, ConfirmBookingPageViewModel>(container);
            // The onboarding, login, registration and password screens in this run are registered
            // like every other page. Their place in the list has no effect on which screen the app
            // starts with.
            this.RegisterViewModel<OnboardingPage, OnboardingPageViewModel>(container);
            this.RegisterViewModel<ManageAdminPermissionsPage, ManageAdminPermissionsPageViewModel>(container);
            this.RegisterViewModel<MemberAccessRequestsPage, MemberAccessRequestsPageViewModel>(container);
            this.RegisterViewModel<EmailRegistrationPage, EmailRegistrationPageViewModel>(container);
            this.RegisterViewModel<StartupPage, StartupPageViewModel>(container);
            this.RegisterViewModel<ResetPasswordPage, ResetPasswordPageViewModel>(container);
            this.RegisterViewModel<LoginWelcomePage, LoginWelcomePageViewModel>(container);
            this.RegisterViewModel<PasswordRecoveryInfoPage, PasswordRecoveryInfoPageViewModel>(container);
            this.RegisterViewModel<CompleteProfilePage, CompleteProfilePageViewModel>(container);
            this.RegisterViewModel<PendingInvitationPage, PendingInvitationPageViewModel>(container);
            this.RegisterViewModel<PasswordRecoveryPage, PasswordRecoveryPageViewModel>(container);
            this.RegisterViewModel<HomePage, HomePageViewModel>(container);
            this.RegisterViewModel<RegistrationProfilePage, RegistrationProfilePageViewModel>(container);
            this.RegisterViewModel<SetupCompanyAccountPage, SetupCompanyAccountPageViewModel>(container);
            this.RegisterViewModel<AddPaymentMethodPage, AddPaymentMethodPageViewModel>(container);
            this.RegisterViewModel<ConfirmEmailPage, ConfirmEmailPageViewModel>(container);
            this.RegisterViewModel<EditCompanyDetailsPage, EditCompanyDetailsPageViewModel>(container);
            this.RegisterViewModel<ManageBookingsPage, ManageBookingsPageViewModel>(container);
            this.RegisterViewModel<InviteAttendeesPage, InviteAttendeesViewModel>(container);
            // ChangeLanguagePreferencesPage and InviteAttendeesPage also pair with view models
            // whose names lack the Page word. The argument order still puts the view first.
            this.RegisterViewModel<ChangeLanguagePreferencesPage, ChangeLanguagePreferencesViewModel>(container);
            this.RegisterViewModel<BookingDetailsPage, BookingDetailsPageViewModel>(container);
            this.RegisterViewModel<SelectHostPage, SelectHostPageViewModel>(container);
            this.RegisterViewModel<QuickAccessPage, QuickAccessPageViewModel>(container);
            // OldManagePaymentMethodsPage and ManagePaymentMethodsPage are both registered, each
            // with its own view model, so either one can be resolved. Removing a line removes that
            // pair from the container.
            this.RegisterViewModel<OldManagePaymentMethodsPage, OldManagePaymentMethodsPageViewModel>(container);
            this.RegisterViewModel<ManagePaymentMethodsPage, ManagePaymentMethodsPageViewModel>(container);
            this.RegisterViewModel<ReplacePaymentPage, ReplacePaymentPageViewModel>(container);
            this.RegisterViewModel<CancelBookingPage, CancelBookingPageViewModel>(container);
            this.RegisterViewModel<AddCreditDebitCardPage, AddCreditDebitCardPageViewModel>(container);
            this.RegisterViewModel<AddCardBillingAddressPage, AddCardBillingAddressPageViewModel>(container);
            this.RegisterViewModel<AddMissingCardBillingAddressPage, AddMissingCardBillingAddressPageViewModel>(container);
            this.RegisterViewModel<EditCardPage, EditCardPageViewModel>(container);
            this.RegisterViewModel<PersonalPaymentMethodsPage,PersonalPaymentMethodsPageViewModel>(container);
            this.RegisterViewModel<MembershipsPage, MembershipsPageViewModel>(container);
            this.RegisterViewModel<MembershipDetailsPage, MembershipDetailsPageViewModel>(container);
            this.RegisterViewModel<ChangePasswordPage, ChangePasswordPageViewModel>(container);
            this.RegisterViewModel<UpdateEmailPage, UpdateEmailPageViewModel>(container);
            this.RegisterViewModel<VerifyEmailPage, VerifyEmailPageViewModel>(container);
            this.RegisterViewModel<NetworkDevicesPage, NetworkDevicesPageViewModel>(container);
            this.RegisterViewModel<AddNetworkDevicePage, AddNetworkDevicePageViewModel>(container);
            this.RegisterViewModel<EditNetworkDevicePage, EditNetworkDevicePageViewModel>(container);
            this.RegisterViewModel<ViewUsageReportPage, ViewUsageReportPageViewModel>(container);
            // The two invoice preference screens, for viewing and updating, pair with view models
            // named without Page. Each is its own registration.
            this.RegisterViewModel<ViewInvoicePreferencesPage, ViewInvoicePreferencesViewModel>(container);
            this.RegisterViewModel<UpdateInvoicePreferencesPage, UpdateInvoicePreferencesViewModel>(container);
            this.RegisterViewModel<BusinessContinuityPage, BusinessContinuityPageViewModel>(container);
            this.RegisterViewModel<ReviewBusinessContinuitySummaryPage, ReviewBusinessContinuitySummaryPageViewModel>(container);
            this.RegisterViewModel<EndAgreementConfirmationPage, EndAgreementConfirmationPageViewModel>(container);
            this.RegisterViewModel<ProductsAndServicesPage, ProductsAndServicesPageViewModel>(container);
            this.RegisterViewModel<BookCommunityMeetingRoomPage, BookCommunityMeetingRoomPageViewModel>(container);
            this.RegisterViewModel<CentreKeyContactsPage, CentreKeyContactsPageViewModel>(container);
            this.RegisterViewModel<ReportIssuePage, ReportIssuePageViewModel>(container);
            this.RegisterViewModel<ContactCentrePage, ContactCentrePageViewModel>(container);
            this.RegisterViewModel<DocumentsPage, DocumentsPageViewModel>(container);
            this.RegisterViewModel<ManageCentrePage, ManageCentrePageViewModel>(container);
            this.RegisterViewModel<AddServicePage, AddServicePageViewModel>(container);
            this.RegisterViewModel<UpdateProfilePage, UpdateProfilePageViewModel>(container);
            this.RegisterViewModel<InvoicesAndTransactionsPage, InvoicesAndTransactionsPageViewModel>(container);
            this.RegisterViewModel<InvoicesAndTransactionsDetailsPage, InvoicesAndTransactionsDetailsPageViewModel>(container);
            this.RegisterViewModel<ReviewPaymentPage, ReviewPaymentPageViewModel>(container);
            this.RegisterViewModel<FinancialTransactionsPage, FinancialTransactionsPageViewModel>(container);
            this.RegisterViewModel<FinancialTransactionsDetailsPage, FinancialTransactionsDetailsPageViewModel>(container);
            this.RegisterViewModel<ProductDetailsPage, ProductDetailsPageViewModel>(container);
            this.RegisterViewModel<ServiceDetailsPage, ServiceDetailsPageViewModel>(container);
            this.RegisterViewModel<DepositBalancesPage, DepositBalancesPageViewModel>(container);
            this.RegisterViewModel<RequestDepositReturnPage, RequestDepositReturnPageViewModel>(container);
            this.RegisterViewModel<SelectReturnBankAccountPage, SelectReturnBankAccountPageViewModel>(container);
            this.RegisterViewModel<ReviewCentreServicesPage, ReviewCentreServicesPageViewModel>(container);

            // Picker screens go through the same helper as full pages. Each picker view type needs
            // its own pair, because registration is per view type and one line cannot cover
            // several pickers.
            this.RegisterViewModel<MultiSelectPickerPage, MultiSelectionPickerViewModel>(container);
            this.RegisterViewModel<SingleSelectPickerPage, SingleSelectionPickerViewModel>(container);
            this.RegisterViewModel<SingleSelectWithDescriptionPickerPage, SingleSelectWithDescriptionPickerViewModel>(container);
            this.RegisterViewModel<CountryPickerPage, CountryPickerViewModel>(container);
            this.RegisterViewModel<LanguagePickerPage,LanguagePickerViewModel>(container);

            this.RegisterViewModel<TeamMemberDetailPage, TeamMemberDetailViewModel>(container);
            this.RegisterViewModel<SubmitEnquiryPage, SubmitEnquiryPageViewModel>(container);
            this.RegisterViewModel<BookTourPage, BookTourPageViewModel>(container);
            // QuantityPickerPage sits among the full pages rather than in the picker group. It
            // goes through the same helper, so its place in the list changes nothing.
            this.RegisterViewModel<QuantityPickerPage, QuantityPickerPageViewModel>(container);
            this.RegisterViewModel<CentreSelectionPage, CentreSelectionPageViewModel>(container);
            // The direct debit setup, review and simple screens, and the account and centre
            // selection pages, are separate pairs. Each screen still needs its own line even where
            // the screens belong to one flow.
            this.RegisterViewModel<SetupDirectDebitPage, SetupDirectDebitPageViewModel>(container);
            this.RegisterViewModel<AccountSelectionPage, AccountSelectionPageViewModel>(container);
            this.RegisterViewModel<DirectDebitPage, DirectDebitPageViewModel>(container);
            this.RegisterViewModel<ReviewDirectDebitPage, ReviewDirectDebitPageViewModel>(container);
            this.RegisterViewModel<SimpleDirectDebitPage, SimpleDirectDebitPageViewModel>(container);

            // NoInternetAccessPage is a full page, distinct from NoInternetPopupPage further down,
            // which goes through the popup helper. Each has its own registration under its own
            // helper.
            this.RegisterViewModel<NoInternetAccessPage, NoInternetAccessPageViewModel>(container);
            this.RegisterViewModel<RaiseQuestionPage,RaiseQuestionPageViewModel>(container);
            this.RegisterViewModel<FavouriteLocationsPage, FavouriteLocationsPageViewModel>(container);
            this.RegisterViewModel<ServiceSettingsPage, ServiceSettingsPageViewModel>(container);
            this.RegisterViewModel<CallAnsweringSettingsPage, CallAnsweringSettingsPageViewModel>(container);
            this.RegisterViewModel<EditCASettingsDetailsPage, EditCASettingsDetailsPageViewModel>(container);
            this.RegisterViewModel<OrderServicesPage, OrderServicesViewModel>(container);
            this.RegisterViewModel<HelpQuestionsPage, HelpQuestionsPageViewModel>(container);
            this.RegisterViewModel<HelpCentreLandingPage, HelpCentreLandingPageViewModel>(container);
            // These date and time pickers and PickRecurrenceBookingPage use the page helper, while
            // the recurrence option screens further down use the popup helper. Moving a screen to
            // the other helper changes which registration scheme it gets, because the two helpers
            // are separate methods.
            this.RegisterViewModel<StartAndEndDateTimePickerPage, StartAndEndDateTimePickerViewModel>(container);
            this.RegisterViewModel<StartAndEndTimePickerPage, StartAndEndTimePickerPageViewModel>(container);
            this.RegisterViewModel<PickRecurrenceBookingPage, PickRecurrenceBookingPageViewModel>(container);
            this.RegisterViewModel<CallLogDetailsPage, CallLogDetailsPageViewModel>(container);
            this.RegisterViewModel<CallAnsweringReportPage, CallAnsweringReportPageViewModel>(container);
            this.RegisterViewModel<ContactsSettingsPage, ContactsSettingsPageViewModel>(container);
            this.RegisterViewModel<WebAuthenticationPage,WebAuthenticationPageViewModel>(container);
            this.RegisterViewModel<EditContactDetailsPage,EditContactDetailsPageViewModel>(container);
            this.RegisterViewModel<UploadFinancialDocumentationPage, UploadFinancialDocumentationPageViewModel>(container);
            this.RegisterViewModel<SelectVirtualOfficePlanPage, SelectVirtualOfficePlanPageViewModel>(container);
            this.RegisterViewModel<ConfigureVirtualOfficePage, ConfigureVirtualOfficePageViewModel>(container);
            this.RegisterViewModel<ProductConfirmationPage, ProductConfirmationPageViewModel>(container);
            this.RegisterViewModel<AddMembershipPage, AddMembershipPageViewModel>(container);
            this.RegisterViewModel<ReviewCompanyDetailsPage, ReviewCompanyDetailsPageViewModel>(container);
            this.RegisterViewModel<SelectMembershipPlanPage, SelectMembershipPlanPageViewModel>(container);
            this.RegisterViewModel<ReviewMembershipPurchasePage, ReviewMembershipPurchasePageViewModel>(container);
            this.RegisterViewModel<FrequentlyAskedQuestionsPage, FrequentlyAskedQuestionsPageViewModel>(container);

            this.RegisterViewModel<BookingsUtilisationReportPage, BookingsUtilisationReportPageViewModel>(container);
            this.RegisterViewModel<MailForwardingAddressDetailsPage, MailForwardingAddressDetailsPageViewModel>(container);
            this.RegisterViewModel<EditMailForwardingAddressDetailsPage, EditMailForwardingAddressDetailsPageViewModel>(container);
            this.RegisterViewModel<SetupProfileCountryPage, SetupProfileCountryPageViewModel>(container);
            this.RegisterViewModel<SecurityPreferencesPage, SecurityPreferencesPageViewModel>(container);
            this.RegisterViewModel<UpdateSecurityPreferencesPage, UpdateSecurityPreferencesPageViewModel>(container);
            // UpdateSecurityPreferencesPage and WebUpdateSecurityPreferencesPage are separate
            // views with separate view models, so each needs its own pair.
            this.RegisterViewModel<WebUpdateSecurityPreferencesPage, WebUpdateSecurityPreferencesPageViewModel>(container);
            // A new full-page screen is added to this run of RegisterViewModel calls. A page left
            // out has no registration, and under DryIoc's default rules resolving it fails.
            this.RegisterViewModel<BusinessSavingsPage, BusinessSavingsPageViewModel>(container);

            // This group is registered under each concrete class only, with no view pairing, no
            // key and the container's default reuse. It mixes view types such as
            // ManagePaymentMethodsView with view model types, so each of them can be obtained by
            // class but not through an IView lookup like the navigation page's.
            container.Register<UnlockDoorInfoViewModel>();
            // ManagePaymentMethodsView and ManagePaymentMethodsViewModel are registered
            // independently of each other. Nothing here links a view to a view model, so any
            // pairing between them happens where they are resolved. The same holds for the payment
            // preferences, priority internet password and network devices views.
            container.Register<ManagePaymentMethodsView>();
            container.Register<PriorityInternetPasswordSettingsView>();
            container.Register<NetworkDevicesView>();
            container.Register<PaymentPreferencesView>();
            container.Register<WorldKeyPinViewModel>();
            container.Register<MembershipsViewModel>();
            container.Register<VirtualOfficesViewModel>();
            container.Register<AuthenticationCodeViewModel>();
            container.Register<AccessCardViewModel>();
            container.Register<BenefitsViewModel>();
            container.Register<ManagePaymentMethodsViewModel>();
            container.Register<PaymentPreferencesViewModel>();
            container.Register<PriorityInternetPasswordSettingsViewModel>();
            container.Register<NetworkDevicesViewModel>();
            // The active and expired products and services view models are two separate
            // registrations. Each can be resolved on its own.
            container.Register<ActiveProductsAndServicesViewModel>();
            container.Register<ExpiredProductsAndServicesViewModel>();
            container.Register<AccessToDiscountsViewModel>();
            container.Register<TechSavingsProgramViewModel>();

            // Popup pairs go to RegisterPopupViewModel, a different helper from the one used for
            // pages, again with the popup view first and its view model second. Which helper a
            // screen is listed under decides which registration scheme it gets.
            this.RegisterPopupViewModel<InventorySearchMapPopUp, InventorySearchPopUpViewModel>(container);
            this.RegisterPopupViewModel<SearchForLocationPopUp, SearchForLocationPopUpViewModel>(container);
            this.RegisterPopupViewModel<LoaderPopupPage, LoaderPopupPageViewModel>(container);
            this.RegisterPopupViewModel<InvoicePreferencesTooltipPage, InvoicePreferencesTooltipPageViewModel>(container);
            this.RegisterPopupViewModel<SuggestAuthenticatePopup, SuggestAuthenticatePopupViewModel>(container);
            this.RegisterPopupViewModel<MultiSelectFilterPopupPage, MultiSelectFilterPopupViewModel>(container);
            this.RegisterPopupViewModel<SingleSelectFilterPopupPage, SingleSelectFilterPopupViewModel>(container);
            this.RegisterPopupViewModel<FilterFoldersPopupPage, FilterFoldersPopupPageViewModel>(container);
            this.RegisterPopupViewModel<DateRangeFilterPopupPage, DateRangeFilterPopupViewModel>(container);
            this.RegisterPopupViewModel<SortPopupPage, SortPopupPageViewModel>(container);
            // The confirmation, leave confirmation and suspended account popups are three distinct
            // pairs. Each is resolved by its own types, even where their purposes overlap.
            this.RegisterPopupViewModel<ConfirmationPopupPage, ConfirmationPopupPageViewModel>(container);
            this.RegisterPopupViewModel<LeaveConfirmationPopupPage, LeaveConfirmationPopupPageViewModel>(container);
            this.RegisterPopupViewModel<SuspendedAccountPopupPage, SuspendedAccountPopupPageViewModel>(container);
            this.RegisterPopupViewModel<ActionsPopupPage, ActionsPopupPageViewModel>(container);
            this.RegisterPopupViewModel<UpdateBackdatePopup, UpdateBackdatePopupViewModel>(container);
            this.RegisterPopupViewModel<QrCodePopupPage, QrCodePopupPageViewModel>(container);
            this.RegisterPopupViewModel<PurchaseVirtualOfficePopupPage, PurchaseVirtualOfficePopupPageViewModel>(container);
            this.RegisterPopupViewModel<BenefitsPopupPage, BenefitsPopupPageViewModel>(container);
            this.RegisterPopupViewModel<UnlockDoorPopupPage, UnlockDoorPopupPageViewModel>(container);
            this.RegisterPopupViewModel<DiscountConfirmationPopupPage, DiscountConfirmationPopupPageViewModel>(container);
            this.RegisterPopupViewModel<DiscountSlotConfirmationPopupPage, DiscountSlotConfirmationPopupPageViewModel>(container);
            this.RegisterPopupViewModel<CaptchaPopupPage, CaptchaPopupPageViewModel>(container);
            this.RegisterPopupViewModel<ThreeDsChallengePopupPage, ThreeDsChallengePopupPageViewModel>(container);

            // The recurrence option screens are named as pages but are registered through the
            // popup helper. The helper, not the name, decides how they are registered.
            this.RegisterPopupViewModel<RecursOnDayPage, RecursOnDayPageViewModel>(container);
            this.RegisterPopupViewModel<RecurrenceEndPage, RecurrenceEndPageViewModel>(container);
            this.RegisterPopupViewModel<RecurrenceNoOfInstancePage, RecurrenceNoOfInstancePageViewModel>(container);
            this.RegisterPopupViewModel<RecursEveryPage, RecursEveryPageViewModel>(container);
            this.RegisterPopupViewModel<NoInternetPopupPage, NoInternetPopupPageViewModel>(container);
            this.RegisterPopupViewModel<VersionUpdatePopupPage, VersionUpdatePopupPageViewModel>(container);

            // DirectDebitSuccessfulPopup pairs with a view model whose name lacks Page, like
            // several popups below. Only the type argument order ties the two together.
            this.RegisterPopupViewModel<DirectDebitSuccessfulPopup, DirectDebitSuccessfulPopupViewModel>(container);
            this.RegisterPopupViewModel<SiteMaintenancePopupPage, SiteMaintenancePopupPageViewModel>(container);
            this.RegisterPopupViewModel<DocumentsSettingsPopupPage, DocumentsSettingsPopupPageViewModel>(container);
            this.RegisterPopupViewModel<TeamAccountPreferencesPopupPage, TeamAccountPreferencesPopupPageViewModel>(container);
            this.RegisterPopupViewModel<CookiePolicyPopupPage, CookiePolicyPopupPageViewModel>(container);
            this.RegisterPopupViewModel<TermsConditionsPopupPage, TermsConditionsPopupPageViewModel>(container);
            this.RegisterPopupViewModel<PrivacyPolicyPopupPage, PrivacyPolicyPopupPageViewModel>(container);
            this.RegisterPopupViewModel<UnlockDoorInfoPopupPage, UnlockDoorInfoPopupPageViewModel>(container);
            // CompareProductsPopupPage and HowPricingAndBillingWorksPopupPage pair with view
            // models named without the Page word. The view still comes first in each call.
            this.RegisterPopupViewModel<CompareProductsPopupPage, CompareProductsPopupViewModel>(container);
            this.RegisterPopupViewModel<HowPricingAndBillingWorksPopupPage, HowPricingAndBillingWorksPopupViewModel>(container);
            this.RegisterPopupViewModel<TermsConditionsHouseRulesPopupPage, TermsConditionsHouseRulesPopupPageViewModel>(container);
            // This is the last popup pair, and the method ends after it. A new popup is added to
            // this run, and because DryIoc ignores the order of registrations made before
            // resolution, its position within the run does not matter.
            this.RegisterPopupViewModel<MacAddressFilterPopupPage, MacAddressFilterPopupPageViewModel>(container);
        }
    }
}
