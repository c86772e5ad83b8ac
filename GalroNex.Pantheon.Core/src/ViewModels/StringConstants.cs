namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 22 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class StringConstants
    {
        public const string AccountKeyContacts = nameof(AccountKeyContacts);
        public const string AddBillingAddress = nameof(AddBillingAddress);
        public const string AddBillingAddressForAllCenters = nameof(AddBillingAddressForAllCenters);
        public const string AddPaymentMethod = nameof(AddPaymentMethod);
        public const string AddTeamMemberSuccessfulMessage = nameof(AddTeamMemberSuccessfulMessage);
        public const string AdministratorPermissionsMessageLine1 = nameof(AdministratorPermissionsMessageLine1);
        public const string AdministratorPermissionsMessageLine2 = nameof(AdministratorPermissionsMessageLine2);
        public const string AdministratorPermissionsMessageLine3 = nameof(AdministratorPermissionsMessageLine3);
        public const string AdministratorPermissionsMessageLine4 = nameof(AdministratorPermissionsMessageLine4);
        public const string AdministratorPermissionsMessageLine5 = nameof(AdministratorPermissionsMessageLine5);
        public const string All = nameof(All);
        public const string AlreadyHaveAnAccount = nameof(AlreadyHaveAnAccount);
        public const string AreYouSureLeavePage = nameof(AreYouSureLeavePage);
        public const string AreYouSureYouWantToLeave = nameof(AreYouSureYouWantToLeave);
        public const string AvailabilityProductTypeId = NavigationParameter.ProductType;
        public const string AvailabilitySelectedCommand = nameof(AvailabilitySelectedCommand);
        public const string AvailablePaymentMethodTypes = nameof(AvailablePaymentMethodTypes);
        public const string Back = nameof(Back);
        public const string BookingItemModel = nameof(BookingItemModel);
        public const string CaSettingRequiredMessage = nameof(CaSettingRequiredMessage);
        public const string CancellationDate = nameof(CancellationDate);
        public const string CaptchaProvider = nameof(CaptchaProvider);
        public const string Category = nameof(Category);
        public const string Centre = nameof(Centre);
        public const string CentreLocation = Search.StandardNavigationParameters.CentreLocationSelectedFromDistance;
        public const string CentreLocationSelectedCommand = nameof(CentreLocationSelectedCommand);
        public const string CentreName = nameof(CentreName);
        public const string CentreNameField = nameof(CentreNameField);
        public const string CentreNumber = nameof(CentreNumber);
        public const string ChangeFavouriteItem = nameof(ChangeFavouriteItem);
        public const string CityName = nameof(CityName);
        public const string Colon = ":";
        public const string CommaSpaceString = ", ";
        public const string Company = nameof(Company);
        public const string CompanyDetails = nameof(CompanyDetails);
        public const string ConfigPageUpdateMessage = nameof(ConfigPageUpdateMessage);
        public const string Contact = nameof(Contact);
        public const string ContactId = nameof(ContactId);
        public const string ContactName = nameof(ContactName);
        public const string ContinueRegistration = nameof(ContinueRegistration);
        public const string ContinueToPay = nameof(ContinueToPay);
        public const string Count = nameof(Count);
        public const string CountMultiplePlaces = nameof(CountMultiplePlaces);
        public const string CountPlace = nameof(CountPlace);
        public const string CountSelectedMultiplePlaces = nameof(CountSelectedMultiplePlaces);
        public const string CountSelectedPlace = nameof(CountSelectedPlace);
        public const string CountriesList = nameof(CountriesList);
        public const string CountryCode = NavigationParameter.CountryIsoCodeThreeLetter;
        public const string CountryFolderName = nameof(CountryFolderName);
        public const string CountryItem = nameof(CountryItem);
        public const string CovidLinkUpdates = nameof(CovidLinkUpdates);
        public const string CreatedOn = nameof(CreatedOn);
        public const string CreditNote = nameof(CreditNote);
        public const string DateAddedLabel = nameof(DateAddedLabel);
        public const string Days = nameof(Days);
        public const string DefaultPaymentNoDetails = nameof(DefaultPaymentNoDetails);
        public const string DefaultWorkspaceRequiredCancelButton = nameof(DefaultWorkspaceRequiredCancelButton);
        public const string DefaultWorkspaceRequiredConfirmationButton = nameof(DefaultWorkspaceRequiredConfirmationButton);
        public const string DefaultWorkspaceRequiredHeaderText = nameof(DefaultWorkspaceRequiredHeaderText);
        public const string DeleteConfirmation = nameof(DeleteConfirmation);
        public const string DeleteSelectedDevicesConfirmationMessage = nameof(DeleteSelectedDevicesConfirmationMessage);
        public const string DeleteUserConfirmationMessage = nameof(DeleteUserConfirmationMessage);
        public const string Designated = nameof(Designated);
        public const string DeviceDescription = nameof(DeviceDescription);
        public const string DeviceUpdateFailed = nameof(DeviceUpdateFailed);
        public const string DeviceUpdateSuccessfully = nameof(DeviceUpdateSuccessfully);
        public const string DevicesRemoved = nameof(DevicesRemoved);
        public const string DiscountMainMessage = nameof(DiscountMainMessage);
        public const string DiscountPopupNegativeButton = nameof(DiscountPopupNegativeButton);
        public const string DiscountPopupNegativeButton2 = nameof(DiscountPopupNegativeButton2);
        public const string DiscountPopupPositiveButton = nameof(DiscountPopupPositiveButton);
        public const string DiscountSlotMismatchAcceptMessage = nameof(DiscountSlotMismatchAcceptMessage);
        public const string DiscountSlotMismatchKeepMessage = nameof(DiscountSlotMismatchKeepMessage);
        public const string DiscountSlotMismatchTitle = nameof(DiscountSlotMismatchTitle);
        public const string DiscountSubMessage = nameof(DiscountSubMessage);
        public const string DiscountSubMessageForFeatureFilter = nameof(DiscountSubMessageForFeatureFilter);
        public const string DocumentCentreFolderName = nameof(DocumentCentreFolderName);
        public const string Documents = nameof(Documents);
        public const string EditRequestWarning = nameof(EditRequestWarning);
        public const string Email = nameof(Email);
        public const string EmailAlreadyExists = nameof(EmailAlreadyExists);
        public const string EmailEmptyValidation = nameof(EmailEmptyValidation);
        public const string EmailInvalid = nameof(EmailInvalid);
        public const string EmailInvalidValidation = nameof(EmailInvalidValidation);
        public const string EmailRecoveryFailedMessage = nameof(EmailRecoveryFailedMessage);
        public const string EmailRecoverySuccessfulMessage = nameof(EmailRecoverySuccessfulMessage);
        public const string EmailRegexValidationMessage = nameof(EmailRegexValidationMessage);
        public const string EmailRequired = nameof(EmailRequired);
        public const string EmailRequiredValidationMessage = nameof(EmailRequiredValidationMessage);
        public const string Error = nameof(Error);
        public const string ErrorInvalidEmailAddress = nameof(ErrorInvalidEmailAddress);
        public const string ErrorRequestNotSent = nameof(ErrorRequestNotSent);
        public const string ErrorRequiredField = nameof(ErrorRequiredField);
        public const string Errors_SomethingWentWrong = nameof(Errors_SomethingWentWrong);
        public const string ExpirationMessageList = nameof(ExpirationMessageList);
        public const string ExpiryDate = nameof(ExpiryDate);
        public const string FilterStateArgumentExceptionErrorMessage = nameof(FilterStateArgumentExceptionErrorMessage);
        public const string FinancialDocumentType = nameof(FinancialDocumentType);
        public const string FirstNameRequired = nameof(FirstNameRequired);
        public const string From = nameof(From);
        public const string HouseRules = nameof(HouseRules);
        public const string HowWouldYouLikeToAnswerCalls = nameof(HowWouldYouLikeToAnswerCalls);
        public const string Identification = nameof(Identification);
        public const string IncorrectRegistrationCode = nameof(IncorrectRegistrationCode);
        public const string InvalidPhoneNumberMessage = nameof(InvalidPhoneNumberMessage);
        public const string InviteSendingFailedMessage = nameof(InviteSendingFailedMessage);
        public const string InviteSuccessfulMessage = nameof(InviteSuccessfulMessage);
        public const string Invoice = nameof(Invoice);
        public const string IsCheckingUserBalance = nameof(IsCheckingUserBalance);
        public const string IsCommercial = nameof(IsCommercial);
        public const string IsCountdownStartedKey = nameof(IsCountdownStartedKey);
        public const string LabelGeneral = nameof(LabelGeneral);
        public const string LastNameRequired = nameof(LastNameRequired);
        public const string LeavingCurrentInformationWillBeLost = nameof(LeavingCurrentInformationWillBeLost);
        public const string LoadMoreCommand = nameof(LoadMoreCommand);
        public const string LocationTimeSlot = nameof(LocationTimeSlot);
        public const string LocationTimeSlotDiscount = nameof(LocationTimeSlotDiscount);
        public const string LoginType = nameof(LoginType);
        public const string MAC = "MAC (";
        public const string ManageHomeLocation = nameof(ManageHomeLocation);
        public const string MatchingNoResults = nameof(MatchingNoResults);
        public const string MemberDeleted = NavigationParameterConstants.ForceReloadData;
        public const string MemberUpdated = nameof(MemberUpdated);
        public const string NUMBER_OF_DAYS = "{0}";
        public const string NavigateToLoginPage = nameof(NavigateToLoginPage);
        public const string NewCompanyAccountId = nameof(NewCompanyAccountId);
        public const string NewCompanyContactId = nameof(NewCompanyContactId);
        public const string No = nameof(No);
        public const string NoDevicesInYourAccountMessage = nameof(NoDevicesInYourAccountMessage);
        public const string NoFilteredResultsMessage = nameof(NoFilteredResultsMessage);
        public const string NoInternetAccessAddPaymentMessage = nameof(NoInternetAccessAddPaymentMessage);
        public const string NoResultsFound = nameof(NoResultsFound);
        public const string NoResultsMessage = nameof(NoResultsMessage);
        public const string None = nameof(None);
        public const string NotNow = nameof(NotNow);
        public const string Number = nameof(Number);
        public const string OfficesTab = nameof(OfficesTab);
        public const string OpsCentre = nameof(OpsCentre);
        public const string Optional = nameof(Optional);
        public const string Ordinal = " (";
        public const string PageTitle = "Title";
        public const string PendingInvitation = nameof(PendingInvitation);
        public const string Percentage = nameof(Percentage);
        public const string PhoneNumberVerificationCode = OnBoarding.RegistrationResources.VerificationCode;
        public const string PickerSourceParameter = "PickerParameters";
        public const string PleaseUploadTheCorrectlyFilledDirectDebitMandateAsWordPadOrPdf = nameof(PleaseUploadTheCorrectlyFilledDirectDebitMandateAsWordPadOrPdf);
        public const string PolicyDocumentType = nameof(PolicyDocumentType);
        public const string ProcessedDate = nameof(ProcessedDate);
        public const string ProcessedDateField = nameof(ProcessedDateField);
        public const string Processing = nameof(Processing);
        public const string ProcessingPayment = nameof(ProcessingPayment);
        public const string ProfileViewModel = nameof(ProfileViewModel);
        public const string ReadOnlyAccess = nameof(ReadOnlyAccess);
        public const string ReadWriteAccess = nameof(ReadWriteAccess);
        public const string Recommended = nameof(Recommended);
        public const string RecommendedCriteria = nameof(RecommendedCriteria);
        public const string RecoveryCodeKey = nameof(RecoveryCodeKey);
        public const string RecoveryMailParameterKey = nameof(RecoveryMailParameterKey);
        public const string RegistrationPage = nameof(RegistrationPage);
        public const string RegistrationStatus = nameof(RegistrationStatus);
        public const string RemoveButtonLabel = nameof(RemoveButtonLabel);
        public const string RemoveConfirmationMessage = nameof(RemoveConfirmationMessage);
        public const string Request = nameof(Request);
        public const string RequiredField = nameof(RequiredField);
        public const string ResendCodeTimeOutInSecondsKey = nameof(ResendCodeTimeOutInSecondsKey);
        public const string ResetPassword = nameof(ResetPassword);
        public const string RightCurlyBracket = ")";
        public const string Roles = nameof(Roles);
        public const string RolesRequest = nameof(RolesRequest);
        public const string SearchDeviceMac = nameof(SearchDeviceMac);
        public const string SearchLoaderHelper = nameof(SearchLoaderHelper);
        public const string SearchRequest = nameof(SearchRequest);
        public const string SearchResultsPageTitle = nameof(SearchResultsPageTitle);
        public const string Selected = nameof(Selected);
        public const string SelectedDirectDebitMandateFile = nameof(SelectedDirectDebitMandateFile);
        public const string SelectedTimeSlot = nameof(SelectedTimeSlot);
        public const string SendEnquiry = nameof(SendEnquiry);
        public const string SentConfirmationCodeMessage = nameof(SentConfirmationCodeMessage);
        public const string Separator = ", ";
        public const string ServicesRecoverPasswordTitle = nameof(ServicesRecoverPasswordTitle);
        public const string SetupCountryTitle = nameof(SetupCountryTitle);
        public const string ShowAccountSetup = nameof(ShowAccountSetup);
        public const string SignUp = nameof(SignUp);
        public const string Space = " ";
        public const string SpecialInstructions = nameof(SpecialInstructions);
        public const string StartingPoint = nameof(StartingPoint);
        public const string TeamMember = nameof(TeamMember);
        public const string ThereAreNoDocuments = nameof(ThereAreNoDocuments);
        public const string ThereWasProblemProcessingYourRequest = nameof(ThereWasProblemProcessingYourRequest);
        public const string To = nameof(To);
        public const string Token = nameof(Token);
        public const string UpdateRequestSubmittedPendingAcceptance = nameof(UpdateRequestSubmittedPendingAcceptance);
        public const string UpdateRequestSubmittedPendingManualAcceptanceDueToAccessPermission = nameof(UpdateRequestSubmittedPendingManualAcceptanceDueToAccessPermission);
        public const string UserDeleted = nameof(UserDeleted);
        public const string VerificationCodeCharactersValidationMessage = nameof(VerificationCodeCharactersValidationMessage);
        public const string VerificationCodeFailedMessage = nameof(VerificationCodeFailedMessage);
        public const string VerifyOtpCorrectCodeValidation = nameof(VerifyOtpCorrectCodeValidation);
        public const string VirtualOfficeExpireDate = "{0}: {1}";
        public const string VirtualOfficeFreeMeetingsPerMonth = nameof(VirtualOfficeFreeMeetingsPerMonth);
        public const string WarningToDeleteAdminWithKeyContacts = nameof(WarningToDeleteAdminWithKeyContacts);
        public const string WorkSafeGuide = nameof(WorkSafeGuide);
        public const string Yes = nameof(Yes);
        public const string YouCannotReverseThis = nameof(YouCannotReverseThis);
        public const string YouMustDownloadTheDirectDebitMandateInstructionToContinue = nameof(YouMustDownloadTheDirectDebitMandateInstructionToContinue);
        public const string YourRegistrationWillBeLostMessage = nameof(YourRegistrationWillBeLostMessage);
        public const string YourSettingsHaveBeenSaved = nameof(YourSettingsHaveBeenSaved);
        internal static class AutomationIdKeys
        {
            internal static class Product
            {
                public const string ReviewAndConfirmPageLocationDetailIdKey = nameof(ReviewAndConfirmPageLocationDetailIdKey);
                public const string ReviewAndConfirmPageMeetingDetailIdKey = nameof(ReviewAndConfirmPageMeetingDetailIdKey);
                public const string ReviewAndConfirmPageProductDetailIdKey = nameof(ReviewAndConfirmPageProductDetailIdKey);
                public const string ReviewAndConfirmPageStartDateDetailIdKey = nameof(ReviewAndConfirmPageStartDateDetailIdKey);
            }
        }
        internal static class Common
        {
            public const string CentreNumber = nameof(CentreNumber);
            public const string ConfirmingYourBooking = nameof(ConfirmingYourBooking);
        }
        internal static class IconCodeKeys
        {
            public const string LocationDetailsIconCode = nameof(LocationDetailsIconCode);
            public const string MeetDetailsIconCode = nameof(MeetDetailsIconCode);
            public const string ProductDetailsIconCode = nameof(ProductDetailsIconCode);
            public const string StartDateDetailsIconCode = nameof(StartDateDetailsIconCode);
        }
        internal static class Navigation
        {
            public const string Centre = nameof(Centre);
            public const string ProductDetails = NavigationParameterKeys.VirtualOfficeBenefits;
            public const string StartDate = nameof(StartDate);
        }
        internal static class Product
        {
            public const string HowImeet = nameof(HowImeet);
            public const string PlanPriceKey = nameof(PlanPriceKey);
            public const string PriceDisclaimerText = nameof(PriceDisclaimerText);
            public const string StatingOn = nameof(StatingOn);
            public const string TheOfficeWhereYouWillWork = nameof(TheOfficeWhereYouWillWork);
        }
    }
}
