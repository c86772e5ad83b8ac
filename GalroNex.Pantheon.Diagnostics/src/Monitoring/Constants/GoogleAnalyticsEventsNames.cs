/*
 * Holds the lower snake case event names used for Google Analytics tracking, one per tracked user
 * action. The string value is the name that is used, and several values differ in wording from
 * their constants, so search by value when tracing a reported event back to code. Changing a value
 * means a different event name from then on. Most values end in _success, _click or a step number.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Constants
{
    public static class GoogleAnalyticsEventsNames
    {
        /// <summary>
        /// login and sign_up, like purchase, refund and screen_view further down, are bare words
        /// with no feature prefix or success suffix.
        /// </summary>
        public const string LoginSuccess = "login";
        public const string SignUp = "sign_up";
        public const string LoginPasswordResetSubmitSuccess = "login_password_reset_submit_success";
        public const string NavigationMainClick = "navigation_main_click";
        /// <summary>
        /// Favourite and unfavourite have separate names, whereas IAnalyticsService has one
        /// favourite method that takes an isFavourite flag.
        /// </summary>
        public const string BookingLocationFavouriteSelected = "bkg_location_favourite_selected";
        public const string BookingLocationUnfavouriteSelected = "bkg_location_unfavourite_selected";
        /// <summary>
        /// Booking values share the bkg_ prefix, although the constant names spell out Booking.
        /// </summary>
        public const string BookingSearchClick = "bkg_search_click";
        public const string BookingSearchSortClick = "bkg_search_sort_click";
        public const string BookingSearchFilterClick = "bkg_search_filter_click";
        /// <summary>
        /// This value and the next say submits, plural, while the matching interface methods say
        /// Submit.
        /// </summary>
        public const string BookingTourFormSubmitsSuccess = "bkg_tour_form_submits_success";
        public const string BookingCentreEnquiryFormSubmitsSuccess = "bkg_centre_enquiry_form_submits_success";
        public const string BookingInvoicePaymentSuccess = "bkg_invoice_payment_success";
        public const string MemberDeletionSuccess = "member_deletion_success";
        public const string MemberAddedSuccess = "member_added_success";
        public const string InvoiceEnquiryHelpSectionShortcut = "invoice_enquiry_help_section_shortcut";
        public const string InvoiceDownloadedSuccess = "invoice_downloaded_success";
        public const string FinancialDocumentationUploadSuccess = "financial_documentation_upload_success";
        public const string InvoiceTaxDetailsDownloadedSuccess = "invoice_tax_details_downloaded_success";
        public const string AgreementEndRequestSuccess = "agreement_end_request_success";
        /// <summary>
        /// The value's word order, request_return_retainer, differs from the constant name.
        /// </summary>
        public const string ReturnRetainerRequestSuccess = "request_return_retainer_success";
        /// <summary>
        /// Requested and revealed have separate names for both PIN and QR codes, while each
        /// matching IAnalyticsService method takes one bool instead.
        /// </summary>
        public const string CodePinNewRequestedSuccess = "code_pin_new_requested_success";
        public const string CodePinRevealedSuccess = "code_pin_revealed_success";
        public const string CodeQrRequestedSuccess = "code_qr_requested_success";
        public const string CodeQrRevealedSuccess = "code_qr_revealed_success";
        public const string CodeAuthenticationRequestedSuccess = "code_authentication_requested_success";
        /// <summary>
        /// Success and failure are two names here, and DoorUnlockRequestTelemetry in
        /// IAnalyticsService takes an isSuccess flag.
        /// </summary>
        public const string DoorUnlockRequestSuccess = "door_unlock_request_success";
        public const string DoorUnlockRequestFailed = "door_unlock_request_failed";
        public const string CallDivertConfiguredSuccess = "call_divert_configured_success";
        public const string IssueSubmittedSuccess = "issue_submitted_success";
        public const string GeneralEnquirySubmittedSuccess = "general_enquiry_submitted_success";
        public const string MakeSuggestionSubmittedSuccess = "make_suggestion_submitted_success";
        public const string AccountInvitationAcceptedSuccess = "account_invitation_accepted_success";
        public const string AccountInvitationRejectedSuccess = "account_invitation_rejected_success";
        public const string NetworkDeviceAddedSuccess = "network_device_added_success";
        public const string NetworkDeviceRemovedSuccess = "network_device_removed_success";
        public const string CompanyAddedSuccess = "company_added_success";
        public const string PaymentMethodAddedSuccess = "payment_method_added_success";
        public const string PaymentMethodRemovedSuccess = "payment_method_removed_success";
        public const string DepositViewClick = "deposit_view_click";
        public const string DepositReturnClick = "deposit_return_click";
        public const string BookingEditSuccess = "bkg_edit_success";
        /// <summary>
        /// Steps 1 to 5 of the booking location search carry their step number in the value. Step 2
        /// adds results, step 3 shortens it to rlts, and step 4 names room options, none of which
        /// the constant names show.
        /// </summary>
        public const string BookingLocationSearchStep1 = "bkg_location_search_step1";
        public const string BookingLocationSearchStep2 = "bkg_location_search_results_step2";
        public const string BookingLocationSearchStep3 = "bkg_location_search_rlts_selected_step3";
        public const string BookingLocationSearchStep4 = "bkg_room_options_results_selected_step4";
        /// <summary>
        /// Step 5 is the review booking screen. The lettered 5a to 5e values mark actions on it:
        /// adding and removing a service, a recurrence, adding a time slot, and adding a payment
        /// method.
        /// </summary>
        public const string BookingLocationSearchStep5 = "bkg_review_booking_step5";
        public const string BookingLocationSearchStep5a = "bkg_review_service_added_step5_a";
        public const string BookingLocationSearchStep5b = "bkg_review_service_removed_step5_b";
        public const string BookingLocationSearchStep5c = "bkg_review_recurrence_step5_c";
        public const string BookingLocationSearchStep5d = "bkg_review_add_time_slot_step5_d";
        public const string BookingLocationSearchStep5e = "bkg_review_add_payment_method_step5_e";
        public const string Purchase = "purchase";
        public const string Refund = "refund";
        public const string HelpSectionRequestSuccess = "help_section_request_success";
        /// <summary>
        /// Membership view names. The scroll-through constant has the value
        /// membership_scroll_all_success, with all in place of through.
        /// </summary>
        public const string MembershipViewSuccess = "membership_view_success";
        public const string MembershipViewBenefitsSuccess = "membership_view_benefits_success";
        public const string MembershipViewQrSuccess = "membership_view_qr_success";
        public const string MembershipViewExpiredSuccess = "membership_view_expired_success";
        public const string MembershipScrollThroughSuccess = "membership_scroll_all_success";
        /// <summary>
        /// The value says change and the next one says viewed, while the constants say Changed and
        /// View.
        /// </summary>
        public const string LanguageChangedRequestSuccess = "language_change_request_success";
        public const string CentreDetailsViewSuccess = "centre_details_viewed_success";
        /// <summary>
        /// Three business continuity names, opt out, silent opt out and opt in, one for each
        /// IAnalyticsService method with the same name.
        /// </summary>
        public const string BusinessContinuityOptOutSelected = "business_continuity_opt_out_selected";
        public const string BusinessContinuitySilentOptOutSelected = "business_continuity_silent_opt_out_selected";
        public const string BusinessContinuityOptInSelected = "business_continuity_opt_in_selected";
        /// <summary>
        /// These three share the agreement_end_request prefix with AgreementEndRequestSuccess
        /// above, so they can be told apart only by their endings.
        /// </summary>
        public const string AgreementEndRequestWorkspaceRecoveryEnquiry = "agreement_end_request_workspace_recovery_enquiry";
        public const string AgreementEndRequestAddProducts = "agreement_end_request_add_products";
        public const string AgreementEndRequestViewRetainerBalance = "agreement_end_request_view_retainer_balance";
        /// <summary>
        /// tile_click has no success suffix, although the constant name has one.
        /// </summary>
        public const string TileClickSuccess = "tile_click";
        /// <summary>
        /// A single name for screen views; the screen name and class go under separate keys in
        /// GoogleAnalyticsPropertiesNames.
        /// </summary>
        public const string ScreenView = "screen_view";
        /// <summary>
        /// New membership purchase, steps 1 to 4. Step 1 has three outcomes and step 4 has two,
        /// completed and fail, so the step number alone does not identify an event.
        /// </summary>
        public const string NewMembershipStep1CountrySelected = "new_membership_country_selected_step1";
        public const string NewMembershipStep1NotEligible = "new_membership_not_eligible_step1";
        public const string NewMembershipStep1CountryNotAvailable = "new_membership_country_not_available_step1";
        public const string NewMembershipStep2PlanSelected = "new_membership_plan_selected_step2";
        public const string NewMembershipStep3PurchaseReview = "new_membership_purchase_review_step3";
        public const string NewMembershipStep4PurchaseCompleted = "new_membership_purchase_completed_step4";
        public const string NewMembershipStep4PurchaseFail = "new_membership_purchase_fail_step4";
        /// <summary>
        /// Takes the trailing success suffix even though the interface method name ends in Success
        /// without Telemetry.
        /// </summary>
        public const string ServicesEnquirySuccess = "services_enquiry_success";
        /// <summary>
        /// Business savings names describe a screen element rather than an action or outcome,
        /// unlike most others here.
        /// </summary>
        public const string BusinessSavingsBanner = "business_savings_banner";
        public const string BusinessSavingsVendorDiscount = "business_savings_vendor_discount";
        public const string BusinessSavingsDealsAndSavings = "business_savings_deals_and_savings";
    }
}
