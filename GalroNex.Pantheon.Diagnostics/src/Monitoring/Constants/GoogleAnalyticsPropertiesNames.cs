/*
 * Holds the lower snake case property keys that accompany the event names in
 * GoogleAnalyticsEventsNames, one key per reported field. Many come as Id and Value pairs whose
 * stems match enums in Monitoring.Enums. Changing a value renames that field for every event that
 * uses the constant.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Constants
{
    public static class GoogleAnalyticsPropertiesNames
    {
        public const string Event = "event";
        public const string CentreId = "centre_id";
        public const string CentreName = "centre_name";
        public const string IssueType = "issue_type";
        /// <summary>
        /// There are three country keys: centre_country_iso3 here, and company_country_iso3 and
        /// country_iso_code further down. Only the first two name the code length.
        /// </summary>
        public const string CentreCountryIso3 = "centre_country_iso3";
        public const string FromUrl = "from_url";
        public const string ToUrl = "to_url";
        /// <summary>
        /// method is a bare word like event above, while the login key beside it follows the longer
        /// naming of the rest.
        /// </summary>
        public const string Method = "method";
        public const string LoginSubmitTypeId = "login_submit_type_id";
        public const string SearchTerm = "search_term";
        public const string SearchSortCriteria = "search_sort_criteria";
        /// <summary>
        /// The id and value keys share a stem with SortOrderType, which has Ascending 0 and
        /// Descending 1.
        /// </summary>
        public const string SearchSortOrderTypeId = "search_sort_order_type_id";
        public const string SearchSortOrderTypeValue = "search_sort_order_type_value";
        public const string SearchFilterCriteria = "search_filter_criteria";
        public const string RoomTypeId = "room_type_id";
        public const string RoomTypeValue = "room_type_value";
        public const string BookingTourFormDate = "booking_tour_form_date";
        public const string InvoiceId = "invoice_id";
        public const string InvoiceDate = "invoice_date";
        public const string PaymentTypeId = "payment_type_id";
        public const string PaymentTypeValue = "payment_type_value";
        /// <summary>
        /// currency and currency_iso are separate keys; reuse whichever an event already sends,
        /// since the two give different fields.
        /// </summary>
        public const string Currency = "currency";
        public const string CurrencyIso = "currency_iso";
        public const string InvoiceTotal = "invoice_total";
        /// <summary>
        /// The stem matches MemberAccessType, whose four members hold the distinct numbers 0 to 3.
        /// </summary>
        public const string MemberAccessTypeId = "member_access_type_id";
        public const string MemberAccessTypeValue = "member_access_type_value";
        public const string CompanyId = "company_id";
        public const string CompanyName = "company_name";
        /// <summary>
        /// The stem matches UploadType, which has only two numbers, 0 and 1, behind its four names.
        /// </summary>
        public const string UploadTypeId = "upload_type_id";
        public const string UploadTypeValue = "upload_type_value";
        /// <summary>
        /// The stem matches BusinessContinuityType: OptIn 0 and OptOut 1.
        /// </summary>
        public const string BusinessContinuityTypeId = "business_continuity_type_id";
        public const string BusinessContinuityTypeValue = "business_continuity_type_value";
        public const string CallDivertConfiguredDeviceTypeId = "call_divert_configured_device_type_id";
        public const string CallDivertConfiguredDeviceTypeValue = "call_divert_configured_device_type_value";
        /// <summary>
        /// The stem matches EntityType, whose aliases leave three numbers: User 0, Company 1 and
        /// Unknown 2.
        /// </summary>
        public const string EntityTypeId = "entity_type_id";
        public const string EntityTypeValue = "entity_type_value";
        /// <summary>
        /// The stem matches ActionType: Single 0, Bulk 1, Undefined 2.
        /// </summary>
        public const string ActionTypeId = "action_type_id";
        public const string ActionTypeValue = "action_type_value";
        public const string CompanyCountryIso3 = "company_country_iso3";
        public const string BookingId = "booking_id";
        /// <summary>
        /// Booking, room and service keys. Cost, capacity and quantity describe numbers, but
        /// ITelemetryEvent and the providers take Dictionary&lt;string, string&gt;, so every value
        /// is sent as text.
        /// </summary>
        public const string BookingTotalIncVat = "booking_total_inc_vat";
        public const string CentreRoomId = "centre_room_id";
        public const string CentreRoomValue = "centre_room_value";
        public const string CentreRoomCapacity = "centre_room_capacity";
        public const string CentreRoomCost = "centre_room_cost";
        public const string BookingWorkspaceTypeId = "booking_workspace_type_id";
        public const string BookingWorkspaceTypeValue = "booking_workspace_type_value";
        public const string ServiceId = "service_id";
        public const string ServiceTypeId = "service_type_id";
        public const string ServiceTypeValue = "service_type_value";
        public const string ServiceQuantity = "service_quantity";
        public const string ServiceCost = "service_cost";
        /// <summary>
        /// Recurrence keys describe how often a booking repeats and when the repetition ends.
        /// </summary>
        public const string OftenType = "often_type";
        public const string RecurrencePattern = "recurrence_pattern";
        public const string RecurrenceRangeEnds = "recurrence_range_ends";
        public const string RecurrenceRangeEndsAfter = "recurrence_range_ends_after";
        public const string FromNodeId = "from_node_id";
        public const string ToNodeId = "to_node_id";
        public const string LanguageChangeFromIso3 = "language_change_from_iso3";
        public const string LanguageChangeToIso3 = "language_change_to_iso3";
        /// <summary>
        /// These keys line up with int parameters of the business continuity and agreement end
        /// methods in IAnalyticsService, such as agreementProduct, voProductAvailable,
        /// voProductCost and businessContinuityPurchased.
        /// </summary>
        public const string AgreementProduct = "agreement_product";
        public const string VirtualOfficeProductAvailable = "virtual_office_product_available";
        public const string VirtualOfficeProductName = "virtual_office_product_name";
        public const string VirtualOfficeProductCost = "virtual_office_product_cost";
        public const string BusinessContinuityPurchased = "business_continuity_purchased";
        public const string SelectedProduct = "selected_product";
        public const string TileName = "tile_name";
        /// <summary>
        /// Screen name and class match the two string parameters of the custom ScreenViewTelemetry
        /// overload.
        /// </summary>
        public const string ScreenName = "screen_name";
        public const string ScreenClass = "screen_class";
        /// <summary>
        /// Keys for the new membership steps, from country and purchase type through price, usage
        /// days, variant and start date.
        /// </summary>
        public const string CountryIsoCode = "country_iso_code";
        public const string PurchaseType = "purchase_type";
        public const string AgreementLength = "agreement_length";
        public const string Price = "price";
        public const string ProductUsageDays = "product_usage_days";
        public const string ProductVariantId = "product_variant_id";
        public const string StartDate = "start_date";
        /// <summary>
        /// services takes one value even though ServicesEnquirySuccess receives a sequence of
        /// strings.
        /// </summary>
        public const string Services = "services";
        /// <summary>
        /// Business savings keys, matching the customerTypeId, vendorLogo, category,
        /// discountPercentage and dealsCta parameters of the three BusinessSavings methods.
        /// </summary>
        public const string CustomerTypeId = "customer_type_id";
        public const string VendorLogo = "vendor_logo";
        public const string Category = "category";
        public const string DiscountPercentage = "discount_percentage";
        public const string DealsCta = "deals_cta";
    }
}
