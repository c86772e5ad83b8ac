/*
 * Catalogue of string keys that view models use to put values into navigation parameter
 * collections and read them back out. It also holds a set that names four keys as loggable, and
 * three nested groups of keys for enquiry, picker and shared use. Most values come from nameof, so
 * each such value equals its own identifier, and renaming the constant changes the string that
 * senders and receivers must agree on. Several constants carry a hand-written literal that differs
 * from their name, and some distinct constants share one value. Every key is a public const, so
 * other assemblies compile the value into themselves and must be rebuilt when it changes.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Consts
{
    /// <summary>
    /// Nothing here is instantiated. Every member is either a compile-time constant, a nested group
    /// of constants, or the single static set property.
    /// </summary>
    public static class NavigationKeys
    {
        /// <summary>
        /// The set holds "ProfileOldEmail", "ProfileNewEmail", "ProfilePassword" and "ProfileId".
        /// nameof yields the identifier, not the constant's value; the two agree only while those
        /// four constants keep nameof values. The initializer can name constants declared further
        /// down because constants are resolved at compile time, not in declaration order. A
        /// HashSet&lt;string&gt; built without a comparer matches ordinally and case-sensitively,
        /// so a key that differs only in case is not found. The property has no setter, but the set
        /// itself is mutable and shared by every caller for the life of the process.
        /// </summary>
        public static HashSet<string> LoggableNavigationParameters { get; } = new HashSet<string>()
        {
            nameof(ProfileOldEmail),
            nameof(ProfileNewEmail),
            nameof(ProfilePassword),
            nameof(ProfileId),
        };

        /// <summary>
        /// The value "Title" is also the literal of SharedKeys.ContextualHeaderTextKey, so both
        /// constants address the same parameter entry.
        /// </summary>
        public const string Title = nameof(Title);
        public const string PageDescription = nameof(PageDescription);
        public const string IsSearchEnabled = nameof(IsSearchEnabled);
        public const string SearchPlaceholder = nameof(SearchPlaceholder);
        /// <summary>
        /// This key has the same value as PickerKeys.PickerParameters, and QuantityPickerParameters
        /// below likewise equals its PickerKeys namesake. Either constant of each pair therefore
        /// reaches the same entry.
        /// </summary>
        public const string PickerParameters = nameof(PickerParameters);
        public const string PickerSelectedItems = nameof(PickerSelectedItems);
        /// <summary>
        /// The literal "ShowDialCodes" differs from the identifier, so a receiver must read this
        /// entry through the constant; a string built from the name would not match. The same holds
        /// for every constant below that has a hand-written literal.
        /// </summary>
        public const string CountryPickerShowDialCodes = "ShowDialCodes";
        /// <summary>
        /// The value is "HasQuestionIcon", not the identifier. BaseAgreementsViewModel sends false
        /// under this key when it opens the privacy policy popup.
        /// </summary>
        public const string HasQuestionmarkIcon = "HasQuestionIcon";
        public const string QuantityPickerParameters = nameof(QuantityPickerParameters);
        /// <summary>
        /// StartAndEndDateTimeParameters and StartAndEndTimeParameters have different values, so a
        /// value written under one is never seen by a reader using the other.
        /// </summary>
        public const string StartAndEndDateTimeParameters = nameof(StartAndEndDateTimeParameters);
        public const string StartAndEndTimeParameters = nameof(StartAndEndTimeParameters);
        public const string ButtonText = nameof(ButtonText);
        public const string IsDynamicSearch = nameof(IsDynamicSearch);
        public const string ErrorValidationText = nameof(ErrorValidationText);
        /// <summary>
        /// From FilterConfig through SortCriterias, each value is exactly its identifier, so
        /// renaming any of them changes the key on both the sending and the receiving side.
        /// </summary>
        public const string FilterConfig = nameof(FilterConfig);
        public const string SelectedSortType = nameof(SelectedSortType);
        public const string FilterFolder = nameof(FilterFolder);
        public const string FilterState = nameof(FilterState);
        public const string FilterReducer = nameof(FilterReducer);
        public const string SelectedSort = nameof(SelectedSort);
        public const string SortCriterias = nameof(SortCriterias);
        /// <summary>
        /// The keys from OpenAuthenticator down to AutoLoginAuthenticationUrl all use nameof, and
        /// their values equal their names.
        /// </summary>
        public const string OpenAuthenticator = nameof(OpenAuthenticator);
        public const string OpenRegistration = nameof(OpenRegistration);
        public const string RegistrationEmail = nameof(RegistrationEmail);
        public const string AuthenticatorEmail = nameof(AuthenticatorEmail);
        public const string LoginType = nameof(LoginType);
        public const string AuthenticatorToast = nameof(AuthenticatorToast);
        public const string AuthenticationUrl = nameof(AuthenticationUrl);
        public const string AuthSecureLoginInfo = nameof(AuthSecureLoginInfo);
        public const string LoginData = nameof(LoginData);
        public const string WasLoggedIn = nameof(WasLoggedIn);
        public const string CaptchaProvider = nameof(CaptchaProvider);
        public const string AutoLoginAuthenticationUrl = nameof(AutoLoginAuthenticationUrl);
        /// <summary>
        /// The value "Email" is shared by ConfirmEmailPageEmail, ActivationPendingPageEmail,
        /// PasswordRecoveryInfoPageEmail, PasswordRecoveryPageEmail, ResetPasswordPageEmail and
        /// RegistrationCompletedPageEmail. At run time these six are the same key: a page reading
        /// with any one of them finds a value written with any other.
        /// </summary>
        public const string ConfirmEmailPageEmail = "Email";
        /// <summary>
        /// The short literal "Status" is not the identifier, so the receiving page must look the
        /// entry up through this constant.
        /// </summary>
        public const string EmailRegistrationStatus = "Status";
        public const string ConfirmationCode = nameof(ConfirmationCode);
        /// <summary>
        /// The literal is "Invitations", not the identifier.
        /// </summary>
        public const string PendingInvitationsPageInvitations = "Invitations";
        public const string ActivationPendingPageEmail = "Email";
        public const string RegistrationToken = nameof(RegistrationToken);
        public const string PasswordRecoveryInfoPageEmail = "Email";
        public const string PasswordRecoveryPageEmail = "Email";
        public const string ResetPasswordPageEmail = "Email";
        public const string VerificationCode = nameof(VerificationCode);
        public const string RegistrationCompletedPageEmail = "Email";
        public const string OtpInputRequired = nameof(OtpInputRequired);
        public const string AccountId = nameof(AccountId);
        public const string ContactId = nameof(ContactId);
        /// <summary>
        /// ProfileId is one of the four names in LoggableNavigationParameters. Because both use
        /// nameof, renaming this constant changes the key and the set entry together.
        /// </summary>
        public const string ProfileId = nameof(ProfileId);
        /// <summary>
        /// The literal is "Address", not the identifier.
        /// </summary>
        public const string RegistrationCompanyAddress = "Address";
        public const string DefaultCompanyLocation = nameof(DefaultCompanyLocation);
        public const string IsRegistrationJourney = nameof(IsRegistrationJourney);
        public const string IsBookingJourney = nameof(IsBookingJourney);
        public const string IsVOJourney = nameof(IsVOJourney);
        public const string SwitchedAccount = nameof(SwitchedAccount);
        public const string ForceReload = nameof(ForceReload);
        public const string PaymentCardId = nameof(PaymentCardId);
        public const string PaymentItem = nameof(PaymentItem);
        public const string PaymentItemViewModel = nameof(PaymentItemViewModel);
        public const string PaymentItemPlaceholder = nameof(PaymentItemPlaceholder);
        public const string AvailablePaymentMethods = nameof(AvailablePaymentMethods);
        /// <summary>
        /// The stored string is "ShouldUpdateNetworkDevices", while the identifier begins with
        /// Need, so a search for the string will not turn up this constant by name.
        /// </summary>
        public const string NeedUpdateNetworkDevices = "ShouldUpdateNetworkDevices";
        public const string SelectedNetworkDevices = nameof(SelectedNetworkDevices);
        public const string AllNetworkDevicesSelected = nameof(AllNetworkDevicesSelected);
        public const string BillingAddressPageStatus = nameof(BillingAddressPageStatus);
        public const string PaymentNavigationScenario = nameof(PaymentNavigationScenario);
        public const string CardBillingAddress = nameof(CardBillingAddress);
        public const string AvailablePaymentInfo = nameof(AvailablePaymentInfo);
        public const string IsPrimaryCard = nameof(IsPrimaryCard);
        public const string PaidTransactions = nameof(PaidTransactions);
        public const string PaymentProviderId = nameof(PaymentProviderId);
        public const string ShowBusyLoading = nameof(ShowBusyLoading);
        public const string OperationSuccessful = nameof(OperationSuccessful);
        public const string Otp = nameof(Otp);
        public const string CategoryItem = nameof(CategoryItem);
        public const string WorkspacesCount = nameof(WorkspacesCount);
        public const string SelectedProducts = nameof(SelectedProducts);
        public const string CentreInfo = nameof(CentreInfo);
        public const string IsLastProduct = nameof(IsLastProduct);
        public const string ParkingProducts = nameof(ParkingProducts);
        public const string TerminationEnquiries = nameof(TerminationEnquiries);
        public const string NeedUpdateData = nameof(NeedUpdateData);
        /// <summary>
        /// The values from NeedUpdateData through SelectedParkingProducts all equal their
        /// identifiers.
        /// </summary>
        public const string NeedResetNavigationTillAccountMenu = nameof(NeedResetNavigationTillAccountMenu);
        public const string IsBusinessContinuity = nameof(IsBusinessContinuity);
        public const string SelectedParkingProducts = nameof(SelectedParkingProducts);
        public const string IsActive = nameof(IsActive);
        public const string FromDate = nameof(FromDate);
        public const string ToDate = nameof(ToDate);
        public const string FirstAgreementDateText = nameof(FirstAgreementDateText);
        public const string PopupHeadlineText = nameof(PopupHeadlineText);
        public const string PopupBodyText = nameof(PopupBodyText);
        public const string PopupBodyTextsList = nameof(PopupBodyTextsList);
        public const string PopupBulletTextsList = nameof(PopupBulletTextsList);
        public const string PopupButtonText = nameof(PopupButtonText);
        public const string PopupOtherButtons = nameof(PopupOtherButtons);
        public const string DefaultResult = nameof(DefaultResult);
        public const string QrCodeRequestContent = nameof(QrCodeRequestContent);
        public const string QrCodeRequestHelpText = nameof(QrCodeRequestHelpText);
        public const string QrCodeRequestButtonText = nameof(QrCodeRequestButtonText);
        public const string QrCodePopupIsMessageVisible = nameof(QrCodePopupIsMessageVisible);
        public const string QrCodePopupMessage = nameof(QrCodePopupMessage);
        public const string QrCodePopupEnableTimer = nameof(QrCodePopupEnableTimer);
        public const string QrCodePopupIsPinCodeVisible = nameof(QrCodePopupIsPinCodeVisible);
        public const string QrCodePopupPinCode = nameof(QrCodePopupPinCode);
        /// <summary>
        /// The value keeps "QR" in upper case, unlike the neighbouring QrCode keys, so a receiver
        /// must use this exact constant rather than retyping the name.
        /// </summary>
        public const string QRCodeRequestNewButtonVisible = nameof(QRCodeRequestNewButtonVisible);
        public const string MembershipBenefits = nameof(MembershipBenefits);
        public const string Membership = nameof(Membership);
        public const string MembershipId = nameof(MembershipId);
        public const string HideAddressInputs = nameof(HideAddressInputs);
        public const string VirtualOfficesEntitlements = nameof(VirtualOfficesEntitlements);
        public const string ProductPlan = nameof(ProductPlan);
        public const string AvailableProductIds = nameof(AvailableProductIds);
        public const string PriceLineItems = nameof(PriceLineItems);
        public const string PlanPricing = nameof(PlanPricing);
        public const string AgreementLength = nameof(AgreementLength);
        public const string AgreementStartDate = nameof(AgreementStartDate);
        public const string AgreementTypeRange = nameof(AgreementTypeRange);
        public const string RecoverVat = nameof(RecoverVat);
        public const string PaymentProviderReference = nameof(PaymentProviderReference);
        public const string TransactionId = nameof(TransactionId);
        public const string ShouldDismissAllPopups = nameof(ShouldDismissAllPopups);
        /// <summary>
        /// nameof yields "ProductType" here. BaseAgreementsViewModel sends its ProductType property
        /// under this key together with CentreNumber when it opens the terms popup.
        /// </summary>
        public const string ProductType = nameof(ProductType);
        public const string MembershipPurchaseType = nameof(MembershipPurchaseType);
        public const string PlanAmendId = nameof(PlanAmendId);
        /// <summary>
        /// The literal "ProductDetails" drops the Items suffix of the identifier.
        /// </summary>
        public const string ProductDetailsItems = "ProductDetails";
        public const string PlanAgreements = nameof(PlanAgreements);
        public const string IsMembershipJourney = nameof(IsMembershipJourney);
        public const string PersonalName = nameof(PersonalName);
        public const string ProductUsageDays = nameof(ProductUsageDays);
        public const string HasUnlockDoorAccessEnabled = nameof(HasUnlockDoorAccessEnabled);
        public const string ConfirmButtonText = nameof(ConfirmButtonText);
        public const string CancelButtonText = nameof(CancelButtonText);
        public const string IsIconVisible = nameof(IsIconVisible);
        public const string SelectedTeamMember = nameof(SelectedTeamMember);
        public const string DeletedTeamMember = nameof(DeletedTeamMember);
        public const string SelectedRoles = nameof(SelectedRoles);
        public const string CompanyUpdatedSuccessfully = nameof(CompanyUpdatedSuccessfully);
        public const string CompanyCreatedSuccessfully = nameof(CompanyCreatedSuccessfully);
        public const string Contact = nameof(Contact);
        public const string Countries = nameof(Countries);
        public const string Account = nameof(Account);
        public const string FiscalStatus = nameof(FiscalStatus);
        public const string FiscalStatusType = nameof(FiscalStatusType);
        public const string FiscalStatusData = nameof(FiscalStatusData);
        public const string TaxNumberSetting = nameof(TaxNumberSetting);
        public const string ReissueFromDate = nameof(ReissueFromDate);
        public const string OldAccount = nameof(OldAccount);
        public const string AccountUpdateConflict = nameof(AccountUpdateConflict);
        public const string CompanySuccessfulUpdateStatusCode = nameof(CompanySuccessfulUpdateStatusCode);
        /// <summary>
        /// The value is the identifier exactly as spelled, "SelectedFiscalFieldOpton", so senders
        /// and receivers must both use this constant and not retype the word.
        /// </summary>
        public const string SelectedFiscalFieldOpton = nameof(SelectedFiscalFieldOpton);
        public const string SelectedSuggestOption = nameof(SelectedSuggestOption);
        public const string Contacts = nameof(Contacts);
        public const string KeyContacts = nameof(KeyContacts);
        public const string CurrentCompanyTitle = nameof(CurrentCompanyTitle);
        public const string CentreKeyContacts = nameof(CentreKeyContacts);
        public const string FinancialAccountId = nameof(FinancialAccountId);
        public const string ConnectedCentres = nameof(ConnectedCentres);
        public const string ContactCentreRoles = nameof(ContactCentreRoles);
        public const string AccountKeyContacts = nameof(AccountKeyContacts);
        public const string NetworkDevice = nameof(NetworkDevice);
        /// <summary>
        /// This has the same value as SELECTED_DEPOSIT_BALANCE_LOCATION, whose literal is
        /// "DepositBalanceLocation", so the two constants address one entry.
        /// </summary>
        public const string DepositBalanceLocation = nameof(DepositBalanceLocation);
        public const string AvailableBankAccountDetails = nameof(AvailableBankAccountDetails);
        public const string AccountAccessRequests = nameof(AccountAccessRequests);
        public const string InvitationAccepted = nameof(InvitationAccepted);
        /// <summary>
        /// The identifier and the value differ; the stored literal is "InvitedAsAdmin".
        /// </summary>
        public const string InvitatedAsAdmin = "InvitedAsAdmin";
        /// <summary>
        /// The value "Centre" equals CentreEnquiry.CentreResult, so both constants address the same
        /// entry.
        /// </summary>
        public const string Centre = nameof(Centre);
        public const string CentreList = nameof(CentreList);
        /// <summary>
        /// BaseAgreementsViewModel sends its CentreNumber under this key when it opens the terms
        /// popup.
        /// </summary>
        public const string CentreNumber = nameof(CentreNumber);
        public const string UpdatedFavouriteCentreNumber = nameof(UpdatedFavouriteCentreNumber);
        public const string UpdatedFavouriteCentreStatus = nameof(UpdatedFavouriteCentreStatus);
        public const string CentreName = nameof(CentreName);
        public const string Centres = nameof(Centres);
        public const string CentreImage = nameof(CentreImage);
        public const string CentreImages = nameof(CentreImages);
        public const string CtaVisible = nameof(CtaVisible);
        public const string InventoryId = nameof(InventoryId);
        public const string CentreLocationSelectedFromDistance = nameof(CentreLocationSelectedFromDistance);
        public const string IsHomeCentre = nameof(IsHomeCentre);
        public const string DocumentCategory = nameof(DocumentCategory);
        public const string TeamMemberDeleted = nameof(TeamMemberDeleted);
        public const string LocationISOCode = nameof(LocationISOCode);
        public const string InventoryAvailabilityBreakdownRequest = nameof(InventoryAvailabilityBreakdownRequest);
        public const string RoomType = nameof(RoomType);
        public const string ForceLeave = nameof(ForceLeave);
        public const string Location = nameof(Location);
        public const string SearchResults = nameof(SearchResults);
        public const string FilterOptions = nameof(FilterOptions);
        public const string SelectedHost = nameof(SelectedHost);
        public const string SelectedInvoiceContact = nameof(SelectedInvoiceContact);
        public const string ReturnKey = nameof(ReturnKey);
        /// <summary>
        /// ProfileOldEmail, ProfileNewEmail and ProfilePassword, together with ProfileId above, are
        /// the four names in LoggableNavigationParameters. A renamed or newly added profile key
        /// only joins that set if it is also listed there.
        /// </summary>
        public const string ProfileOldEmail = nameof(ProfileOldEmail);
        public const string ProfileNewEmail = nameof(ProfileNewEmail);
        public const string ProfilePassword = nameof(ProfilePassword);
        public const string PreferenceSettings = nameof(PreferenceSettings);
        public const string Languages = nameof(Languages);
        public const string ManageBookingsType = nameof(ManageBookingsType);
        public const string BookingDate = nameof(BookingDate);
        public const string BookingId = nameof(BookingId);
        public const string Booking = nameof(Booking);
        public const string SelectedRoom = nameof(SelectedRoom);
        public const string NumberOfPeople = nameof(NumberOfPeople);
        public const string Reservation = nameof(Reservation);
        public const string TemporaryReservation = nameof(TemporaryReservation);
        public const string AvailabilitySearchRequest = nameof(AvailabilitySearchRequest);
        public const string Workspaces = nameof(Workspaces);
        public const string SelectedWorkspace = nameof(SelectedWorkspace);
        public const string SaleStatus = nameof(SaleStatus);
        public const string BookingCancellationPrice = nameof(BookingCancellationPrice);
        public const string SelectedTimeSlotDiscount = nameof(SelectedTimeSlotDiscount);
        public const string KeepOptionText = nameof(KeepOptionText);
        public const string ChangeOptionText = nameof(ChangeOptionText);
        public const string MakeBookingPageViewModelState = nameof(MakeBookingPageViewModelState);
        public const string CentreSelectedCommand = nameof(CentreSelectedCommand);
        public const string CentresItemSource = nameof(CentresItemSource);
        public const string CentreChangeFavouriteCommand = nameof(CentreChangeFavouriteCommand);
        /// <summary>
        /// SelectedReccurence and SelectedRecurrence further down are separate keys whose values
        /// differ by one letter. They never match each other, so the sender and the receiver must
        /// use the same one.
        /// </summary>
        public const string SelectedReccurence = nameof(SelectedReccurence);
        public const string BookingServices = nameof(BookingServices);
        public const string ServiceNotes = nameof(ServiceNotes);
        public const string IsApplyToAllSlotsVisible = nameof(IsApplyToAllSlotsVisible);
        public const string HideNavigationBar = nameof(HideNavigationBar);
        public const string IsPersonalPaymentMethod = nameof(IsPersonalPaymentMethod);
        public const string IsFirstPersonalPaymentMethod = nameof(IsFirstPersonalPaymentMethod);
        public const string IsManageCompany = nameof(IsManageCompany);
        public const string ChangeBookingPayment = nameof(ChangeBookingPayment);
        public const string ChangeInvoicePayment = nameof(ChangeInvoicePayment);
        public const string VirtualOfficePayment = nameof(VirtualOfficePayment);
        public const string MembershipPayment = nameof(MembershipPayment);
        public const string IsSearchForLocation = nameof(IsSearchForLocation);
        public const string SelectedTransactions = nameof(SelectedTransactions);
        public const string QuickAccessTabIndex = nameof(QuickAccessTabIndex);
        public const string RemovePreviousPage = nameof(RemovePreviousPage);
        public const string AddDirectDebitNavigationStartedOf = nameof(AddDirectDebitNavigationStartedOf);
        public const string RecurrenceType = nameof(RecurrenceType);
        public const string RecurrenceEndType = nameof(RecurrenceEndType);
        public const string RecurrenceEndContent = nameof(RecurrenceEndContent);
        public const string RecurrenceSubType = nameof(RecurrenceSubType);
        public const string SelectedDay = nameof(SelectedDay);
        public const string SelectedWeek = nameof(SelectedWeek);
        public const string SelectedMonth = nameof(SelectedMonth);
        public const string RecursEveryContent = nameof(RecursEveryContent);
        public const string RecursOnDays = nameof(RecursOnDays);
        /// <summary>
        /// This key is distinct from SelectedReccurence above; its value is "SelectedRecurrence".
        /// </summary>
        public const string SelectedRecurrence = nameof(SelectedRecurrence);
        public const string SelectedBookingStartDate = nameof(SelectedBookingStartDate);
        public const string SelectedNoOfInstances = nameof(SelectedNoOfInstances);
        public const string RecurrenceStartDate = nameof(RecurrenceStartDate);
        public const string Divert = nameof(Divert);
        public const string SelectedPhone = nameof(SelectedPhone);
        public const string DirectDebitCentre = nameof(DirectDebitCentre);
        public const string DirectDebitMandateRequest = nameof(DirectDebitMandateRequest);
        public const string DirectDebitAccountType = nameof(DirectDebitAccountType);
        public const string DirectDebitFields = nameof(DirectDebitFields);
        public const string DirectDebitInstructionFile = nameof(DirectDebitInstructionFile);
        public const string Url = nameof(Url);
        public const string UrlCatchActions = nameof(UrlCatchActions);
        public const string UpdateData = nameof(UpdateData);
        public const string CarouselPosition = nameof(CarouselPosition);
        public const string ErrorMessage = nameof(ErrorMessage);
        public const string TransactionDetails = nameof(TransactionDetails);
        public const string ReviewPayment = nameof(ReviewPayment);
        public const string ChangeReviewPayment = nameof(ChangeReviewPayment);
        public const string DisableAddNewPaymentMethod = nameof(DisableAddNewPaymentMethod);
        public const string TransactionCenter = nameof(TransactionCenter);
        public const string AddNewPaymentReviewPage = nameof(AddNewPaymentReviewPage);
        public const string CanPayInvoices = nameof(CanPayInvoices);
        public const string PaymentMethodsListType = nameof(PaymentMethodsListType);
        public const string IsHomeLocation = nameof(IsHomeLocation);
        public const string CentreTransactionItemModel = nameof(CentreTransactionItemModel);
        public const string InvoicePreferences = nameof(InvoicePreferences);
        public const string FrequencyVisible = nameof(FrequencyVisible);
        public const string DeliveryMethodVisible = nameof(DeliveryMethodVisible);
        public const string InvoiceLanguages = nameof(InvoiceLanguages);
        public const string HostContact = nameof(HostContact);
        public const string BillingHost = nameof(BillingHost);
        public const string BookingPrice = nameof(BookingPrice);
        public const string AdditionalPrices = nameof(AdditionalPrices);
        public const string PurchaseOrderReference = nameof(PurchaseOrderReference);
        public const string CMRAvailabilityInventoryInfo = nameof(CMRAvailabilityInventoryInfo);
        public const string CentreAddress = nameof(CentreAddress);
        public const string AvailabilityInventoryInfo = nameof(AvailabilityInventoryInfo);
        public const string IsRebook = nameof(IsRebook);
        public const string ServiceConfiguration = nameof(ServiceConfiguration);
        public const string IsCAJourney = nameof(IsCAJourney);
        public const string ContactConfiguration = nameof(ContactConfiguration);
        public const string IsMailForwadingSettings = nameof(IsMailForwadingSettings);
        public const string QuestionResponseTemplate = nameof(QuestionResponseTemplate);
        public const string QuestionResponseId  = nameof(QuestionResponseId);
        public const string QuestionNeedsHelp  = nameof(QuestionNeedsHelp);
        public const string CentreStartingPoint = nameof(CentreStartingPoint);
        public const string ShowMoreButtonIsVisible = nameof(ShowMoreButtonIsVisible);
        public const string ExecuteShowMoreItems = nameof(ExecuteShowMoreItems);
        public const string ExecuteGetTooltipLocationDetails = nameof(ExecuteGetTooltipLocationDetails);
        public const string LocationDetailsForTooltip = nameof(LocationDetailsForTooltip);
        public const string InventorySearchRequest = nameof(InventorySearchRequest);
        public const string ViewCentreDetails = nameof(ViewCentreDetails);
        public const string NavigateToAvailabilitySelectedCentre = nameof(NavigateToAvailabilitySelectedCentre);
        public const string SearchLoaderState = nameof(SearchLoaderState);
        public const string SearchText = nameof(SearchText);
        public const string IsDeepLink = nameof(IsDeepLink);
        public const string InviteId = nameof(InviteId);
        public const string QuickAccessTabName = nameof(QuickAccessTabName);
        public const string NetworkDeviceId = nameof(NetworkDeviceId);
        public const string InvoiceIds = nameof(InvoiceIds);
        public const string DocumentCategoryName = nameof(DocumentCategoryName);
        public const string MemberId = nameof(MemberId);
        public const string LocationName = nameof(LocationName);
        public const string QuestionId = nameof(QuestionId);
        public const string ProductId = nameof(ProductId);
        public const string RoomTypeId = nameof(RoomTypeId);
        public const string RoomConfigurationId = nameof(RoomConfigurationId);
        public const string CallLogItem = nameof(CallLogItem);
        public const string IsPremium = nameof(IsPremium);
        public const string CcaConfigurations = nameof(CcaConfigurations);
        public const string CurrentCcaConfiguration = nameof(CurrentCcaConfiguration);
        public const string PolicyAccepted = nameof(PolicyAccepted);
        public const string NeedInitialize = nameof(NeedInitialize);
        public const string ConfirmUpdateAfterProvidingCardAddress = nameof(ConfirmUpdateAfterProvidingCardAddress);
        public const string ConfirmUpdateButtonTranslation = nameof(ConfirmUpdateButtonTranslation);
        public const string BusinessSavings = nameof(BusinessSavings);
        /// <summary>
        /// These four take their values from ViewModels.NavigationKeyNames. A const can only be
        /// initialized from a constant expression, so those members are constants as well.
        /// </summary>
        public const string MyProfileLanguages = ViewModels.NavigationKeyNames.MyProfileLanguages;
        public const string MyProfileSettings = ViewModels.NavigationKeyNames.MyProfileSettings;
        public const string ProfileEmailAddress = ViewModels.NavigationKeyNames.ProfileEmailAddress;
        public const string ProfileExternalId = ViewModels.NavigationKeyNames.ProfileExternalId;
        /// <summary>
        /// BANK_ACCOUNTS and SELECTED_ACCOUNT use nameof, so their values are the upper-case
        /// identifiers themselves, underscores included.
        /// </summary>
        public const string BANK_ACCOUNTS = nameof(BANK_ACCOUNTS);
        public const string SELECTED_ACCOUNT = nameof(SELECTED_ACCOUNT);
        /// <summary>
        /// Unlike the two keys above, this one uses a literal, "DepositBalanceLocation", which
        /// equals the value of the DepositBalanceLocation constant.
        /// </summary>
        public const string SELECTED_DEPOSIT_BALANCE_LOCATION = "DepositBalanceLocation";
        /// <summary>
        /// Callers reach these as NavigationKeys.CentreEnquiry members; the nesting changes only
        /// the qualified name, not the string value.
        /// </summary>
        public static class CentreEnquiry
        {
            /// <summary>
            /// The literal "Centre" is the same value as the outer Centre key.
            /// </summary>
            public const string CentreResult = "Centre";
            /// <summary>
            /// The value comes from ViewModels.NavigationParameter.ContactWorkspaceType, which must
            /// itself be a constant for this declaration to compile.
            /// </summary>
            public const string WorkspaceType = ViewModels.NavigationParameter.ContactWorkspaceType;
        }
        /// <summary>
        /// Two of the three picker keys repeat the values of outer constants, so code mixing the
        /// outer and nested names still reads the same entry.
        /// </summary>
        public static class PickerKeys
        {
            /// <summary>
            /// This is the only key in the picker group with no outer counterpart; its value is
            /// "IsSearchBarVisible".
            /// </summary>
            public const string IsSearchBarVisible = nameof(IsSearchBarVisible);
            /// <summary>
            /// Here nameof(PickerParameters) names this nested constant, yet the value is still
            /// "PickerParameters", identical to the outer NavigationKeys.PickerParameters.
            /// </summary>
            public const string PickerParameters = nameof(PickerParameters);
            public const string QuantityPickerParameters = nameof(QuantityPickerParameters);
        }
        public static class SharedKeys
        {
            /// <summary>
            /// The literal "Title" equals NavigationKeys.Title, although the two names differ.
            /// </summary>
            public const string ContextualHeaderTextKey = "Title";
            /// <summary>
            /// The value is "SuggestionSelected", and no outer constant shares it.
            /// </summary>
            public const string SuggestionSelected = nameof(SuggestionSelected);
        }
    }
}
