namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 16 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParameter
    {
        public const string AcceptButtonText = "ConfirmButtonText";
        public const string AcceptButtonTitle = Consts.NavigationKeys.ButtonText;
        public const string Account = nameof(Account);
        public const string AccountKeyContacts = nameof(AccountKeyContacts);
        public const string AgreementsAndMemberships = "ActiveAgreementProducts";
        public const string Attendees = nameof(Attendees);
        public const string BillableProductVariantTypeIds = NavigationKeyNames.ListOfProductIds;
        public const string BookingId = nameof(BookingId);
        public const string BookingItem = nameof(BookingItem);
        public const string BookingModel = BookingItem;
        public const string ButtonRequired = nameof(ButtonRequired);
        public const string Buttons = nameof(Buttons);
        public const string CENTRE_NUMBER = "CentreNumber";
        public const string COUNTRY = "CountryFrom";
        public const string CallLog = nameof(CallLog);
        public const string CancelButtonText = "CancelButtonText";
        public const string Centre = nameof(Centre);
        public const string CentreDetails = Search.VirtualOffice.I18NStrings.SelectedCentre;
        public const string CentreInfo = nameof(CentreInfo);
        public const string CentreKeyContacts = nameof(CentreKeyContacts);
        public const string CentreListingResult = nameof(CentreListingResult);
        public const string CentreName = nameof(CentreName);
        public const string CentreNumber = nameof(CentreNumber);
        public const string ClientNotes = "Notes";
        public const string CompanyId = nameof(CompanyId);
        public const string ContactId = nameof(ContactId);
        public const string ContactWorkspaceType = nameof(ContactWorkspaceType);
        public const string Contacts = nameof(Contacts);
        public const string ConversationId = nameof(ConversationId);
        public const string Countries = nameof(Countries);
        public const string CountryIsoCodeThreeLetter = nameof(CountryIsoCodeThreeLetter);
        public const string DataTitle = "Title";
        public const string DateTimeLatestEndDate = Search.VirtualOffice.I18NStrings.RequestedStartDate;
        public const string Description = nameof(Description);
        public const string DisableSearch = nameof(DisableSearch);
        public const string Explanations = nameof(Explanations);
        public const string ExplanationsFooter = nameof(ExplanationsFooter);
        public const string FinancialAccountId = nameof(FinancialAccountId);
        public const string FiscalStatus = nameof(FiscalStatus);
        public const string FiscalStatusType = "SelectedFiscalStatusType";
        public const string HideCancelButton = "HideCancelButton";
        public const string Host = nameof(Host);
        public const string IS_NEW_MEMBERSHIP = Search.Membership.PropConstants.FromMembershipTypeSelectionPageToCompanyDetailsPage;
        public const string Id = nameof(Id);
        public const string IsCompanyUpdated = nameof(IsCompanyUpdated);
        public const string IsMandatory = Search.VirtualOffice.I18NStrings.IsBusinessContinuity;
        public const string IsPremium = nameof(IsPremium);
        public const string IsRebook = nameof(IsRebook);
        public const string ItemParameters = Consts.NavigationKeys.PickerParameters;
        public const string IsUpdateConflict = nameof(IsUpdateConflict);
        public const string LoggedIn = nameof(LoggedIn);
        public const string MEMBERSHIP_PURCHASE_TYPE = "MembershipPurchaseType";
        public const string ManageBookingType = StringResources.NavigationParameterManageBookingsType;
        public const string Memberships = nameof(Memberships);
        public const string Message = "Message";
        public const string NEW_MEMBERSHIP_TYPE_DEAL_CODE = nameof(NEW_MEMBERSHIP_TYPE_DEAL_CODE);
        public const string NEW_MEMBERSHIP_TYPE_FEES_OFFER_NAME = "AgreementTypeString";
        public const string NEW_MEMBERSHIP_TYPE_MEMBER_ID = "AmendId";
        public const string PRODUCT_DETAILS_ITEMS = nameof(PRODUCT_DETAILS_ITEMS);
        public const string PRODUCT_NAME = "ProductPlan";
        public const string PRODUCT_PRICE_LINE_ITEMS = "PriceLineItems";
        public const string PRODUCT_PRICE_RATES = "ProductPlanPricing";
        public const string PRODUCT_TYPE = ProductType;
        public const string PageName = nameof(PageName);
        public const string PopupDescription = "Message";
        public const string PopupMessage = "Message";
        public const string PopupTitle = "Title";
        public const string Price = nameof(Price);
        public const string ProductPlan = NavigationParameterKeys.SelectedProduct;
        public const string ProductType = nameof(ProductType);
        public const string ProductTypeID = Consts.NavigationKeys.ProductType;
        public const string RaiseQuestionAboutTabIndex = nameof(RaiseQuestionAboutTabIndex);
        public const string RaiseQuestionFrom = nameof(RaiseQuestionFrom);
        public const string Rebooking = IsRebook;
        public const string RestoreNetworkErrorPopup = nameof(RestoreNetworkErrorPopup);
        public const string ReturnKey = nameof(ReturnKey);
        public const string RoomType = nameof(RoomType);
        public const string SaleStatus = nameof(SaleStatus);
        public const string SelectedCentre = Centre;
        public const string SelectedExtendedDataFieldOption = nameof(SelectedExtendedDataFieldOption);
        public const string SelectedExtendedSuggestOption = "SelectedExtendedDataSuggestOption";
        public const string SelectedQuickAccessPage = nameof(SelectedQuickAccessPage);
        public const string Services = nameof(Services);
        public const string StartDate = nameof(StartDate);
        public const string StatusCode = nameof(StatusCode);
        public const string Subtitle = "SubMessage";
        public const string TENANT_ISO_CODE = nameof(TENANT_ISO_CODE);
        public const string TaxNumberSetting = "TaxNumberSettingOverrideId";
        public const string TerminationEnquiryResponse = "EndAgreementEnquiriesResponse";
        public const string Title = nameof(Title);
        public const string VIRTUAL_OFFICE_AGREEMENT_INFO = "PlanAgreements";
        public const string VIRTUAL_OFFICE_AGREEMENT_TYPE_RANGE = "AgreementType";
        public const string VIRTUAL_OFFICE_DATE = "StartDate";
    }
}
