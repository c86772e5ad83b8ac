namespace GalroNex.Pantheon.Diagnostics.Resource.Resources
{
    /// <summary>
    /// Resource strings of the analytics events (property names, values and formats). The resource
    /// file with their texts is not in the repository, so each one holds its own name.
    /// </summary>
    internal static class MonitoringResources
    {
        internal static string AccountId => nameof(AccountId);

        internal static string ActionTypeId => nameof(ActionTypeId);

        internal static string ActionTypeValue => nameof(ActionTypeValue);

        internal static string BookingId => nameof(BookingId);

        internal static string Brand => nameof(Brand);

        internal static string BusinessContinuityPurchased => nameof(BusinessContinuityPurchased);

        internal static string BusinessContinuityType => nameof(BusinessContinuityType);

        internal static string Capacity => nameof(Capacity);

        internal static string CentreCountryIso => nameof(CentreCountryIso);

        internal static string ClickSource => nameof(ClickSource);

        internal static string CompanyCountry => nameof(CompanyCountry);

        internal static string CompanyId => nameof(CompanyId);

        internal static string CompanyName => nameof(CompanyName);

        internal static string ContactId => nameof(ContactId);

        internal static string DataDimension1 => nameof(DataDimension1);

        internal static string DataDimension2 => nameof(DataDimension2);

        internal static string DataDimension3 => nameof(DataDimension3);

        internal static string DataDimension4 => nameof(DataDimension4);

        internal static string DataDimension5 => nameof(DataDimension5);

        internal static string DataDimension6 => nameof(DataDimension6);

        internal static string DataDimension7 => nameof(DataDimension7);

        internal static string DealsCta => nameof(DealsCta);

        internal static string DefaultPropertyLanguage => nameof(DefaultPropertyLanguage);

        internal static string DefaultPropertyLoginStatus => nameof(DefaultPropertyLoginStatus);

        internal static string Dimension1 => nameof(Dimension1);

        internal static string Dimension2 => nameof(Dimension2);

        internal static string Dimension3 => nameof(Dimension3);

        internal static string Dimension4 => nameof(Dimension4);

        internal static string Dimension7 => nameof(Dimension7);

        internal static string EntityTypeId => nameof(EntityTypeId);

        internal static string EntityTypeValue => nameof(EntityTypeValue);

        internal static string Environment => nameof(Environment);

        internal static string EventAction => nameof(EventAction);

        internal static string FilterCriteria => nameof(FilterCriteria);

        internal static string HashedEmail => nameof(HashedEmail);

        internal static string HelpSectionFromId => nameof(HelpSectionFromId);

        internal static string HelpSectionToId => nameof(HelpSectionToId);

        internal static string InventoryId => nameof(InventoryId);

        internal static string InvoiceAmount => nameof(InvoiceAmount);

        internal static string InvoiceDate => nameof(InvoiceDate);

        internal static string InvoiceId => nameof(InvoiceId);

        internal static string IssueType => nameof(IssueType);

        internal static string ItemId => nameof(ItemId);

        internal static string Label1 => nameof(Label1);

        internal static string Label1Value => nameof(Label1Value);

        internal static string Label2 => nameof(Label2);

        internal static string Label2Value => nameof(Label2Value);

        internal static string Label3Value => nameof(Label3Value);

        internal static string LanguageChangedRequestNew => nameof(LanguageChangedRequestNew);

        internal static string LanguageChangedRequestOld => nameof(LanguageChangedRequestOld);

        internal static string LoginMethodValue => nameof(LoginMethodValue);

        internal static string LoginMethodValueId => nameof(LoginMethodValueId);

        internal static string MemberAccessTypeId => nameof(MemberAccessTypeId);

        internal static string MethodName => nameof(MethodName);

        internal static string NavigationFrom => nameof(NavigationFrom);

        internal static string NavigationTo => nameof(NavigationTo);

        internal static string NewMembershipAgreementLength => nameof(NewMembershipAgreementLength);

        internal static string NewMembershipCountry => nameof(NewMembershipCountry);

        internal static string NewMembershipPrice => nameof(NewMembershipPrice);

        internal static string NewMembershipProductUsageDays => nameof(NewMembershipProductUsageDays);

        internal static string NewMembershipProductVariant => nameof(NewMembershipProductVariant);

        internal static string NewMembershipStartDate => nameof(NewMembershipStartDate);

        internal static string PaymentMethodTypeId => nameof(PaymentMethodTypeId);

        internal static string PaymentMethodTypeValue => nameof(PaymentMethodTypeValue);

        internal static string Prod => nameof(Prod);

        internal static string ProductType => nameof(ProductType);

        internal static string ProfileId => nameof(ProfileId);

        internal static string RecurrenceEndDate => nameof(RecurrenceEndDate);

        internal static string RecurrencePattern => nameof(RecurrencePattern);

        internal static string RecurrenceType => nameof(RecurrenceType);

        internal static string ScreenClass => nameof(ScreenClass);

        internal static string ScreenName => nameof(ScreenName);

        internal static string ScreenTile => nameof(ScreenTile);

        internal static string SelectedProduct => nameof(SelectedProduct);

        internal static string ServiceId => nameof(ServiceId);

        internal static string ServiceName => nameof(ServiceName);

        internal static string ServiceQuantity => nameof(ServiceQuantity);

        internal static string Services => nameof(Services);

        internal static string SlotPrice => nameof(SlotPrice);

        internal static string SortCriteria => nameof(SortCriteria);

        internal static string SortOrderTypeValue => nameof(SortOrderTypeValue);

        internal static string SortOrderTypeValueId => nameof(SortOrderTypeValueId);

        internal static string StringWithValue => "{0}";

        internal static string TimeSlotsCount => nameof(TimeSlotsCount);

        internal static string ToStringShortDateFormat => "yyyy-MM-dd";

        internal static string TourDate => nameof(TourDate);

        internal static string UploadTypeId => nameof(UploadTypeId);

        internal static string UploadTypeValue => nameof(UploadTypeValue);

        internal static string UserType => nameof(UserType);

        internal static string Value => nameof(Value);

        internal static string Value2 => nameof(Value2);

        internal static string VoProductCost => nameof(VoProductCost);

        internal static string WorkspaceTypeId => nameof(WorkspaceTypeId);

        internal static string WorkspaceTypeValue => nameof(WorkspaceTypeValue);
    }
}
