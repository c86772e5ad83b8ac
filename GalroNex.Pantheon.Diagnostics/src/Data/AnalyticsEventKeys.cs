/*
 * Holds the fixed event-name strings that analytics calls are tagged with, grouped as page
 * tracking, form outcomes, link interactions and form-driven features, so callers reference a
 * constant instead of retyping the lowercase snake_case text.
 */
namespace GalroNex.Pantheon.Diagnostics.Data
{
    /// <summary>
    /// These are const, so their values are compiled into calling assemblies; rebuild every caller
    /// after changing one. The class sits in the Data namespace, not Helpers, so callers import
    /// GalroNex.Pantheon.Diagnostics.Data.
    /// </summary>
    public static class AnalyticsEventKeys
    {
        //page & section tracking
        public const string CentreDetails = "centre_details";

        // forms
        public const string LoginSuccess = "login_submit";
        /// <summary>
        /// Success events end in _submit rather than _success, so LoginSuccess is reported as
        /// login_submit; login failure uses _failed while the other forms use _validation_error.
        /// </summary>
        public const string LoginFailed = "login_failed";

        /// <summary>
        /// Each form here has three events that share one prefix: a validation event, a
        /// validation-error event and a submit event, e.g. registration_validation,
        /// registration_validation_error and registration_submit.
        /// </summary>
        public const string RegistrationValidation = "registration_validation";
        public const string RegistrationValidationError = "registration_validation_error";
        public const string RegistrationSuccess = "registration_submit";

        public const string PasswordValidation = "password_validation";
        public const string PasswordValidationError = "password_validation_error";
        public const string PasswordSuccess = "password_submit";

        //UI links interactions
        public const string MainNavigation = "main_navigation";
        /// <summary>
        /// These interaction values are single words with no prefix or suffix, unlike the form
        /// events.
        /// </summary>
        public const string Footer = "footer";
        public const string Favourite = "favourite";
        public const string Search = "search";
        public const string Sort = "sort";
        public const string Filter = "filter";

        //UI Form Interactions
        public const string BookTourValidation = "book_tour_validation";
        public const string BookTourValidationError = "book_tour_validation_error";
        public const string BookTourSuccess = "book_tour_submit";

        public const string CentreEnquiryValidation = "centre_enquiry_validation";
        public const string CentreEnquiryValidationError = "centre_enquiry_validation_error";
        public const string CentreEnquirySuccess = "centre_enquiry_submit";

        /// <summary>
        /// Book room and book service list only validation and error here; their submit events are
        /// BookRoomSubmit and BookServiceSubmit further down, with the same _submit suffix.
        /// </summary>
        public const string BookRoomValidation = "book_room_validation";
        public const string BookRoomValidationError = "book_room_validation_error";

        /// <summary>
        /// From here most actions have a single event name with no validation or error pair.
        /// </summary>
        public const string InvoicePayment = "invoice_payment";

        public const string BookServiceValidation = "book_service_validation";
        public const string BookServiceValidationError = "book_service_validation_error";

        public const string RoomCancellation = "room_cancellation";

        public const string DeleteMember = "delete_member";

        public const string AddMember = "add_member";

        public const string InvoiceEnquiry = "invoice_enquiry";

        public const string InvoiceDownload = "invoice_download";

        public const string EndAgreementRequest = "end_agreement_request";

        public const string PINCodeAccess = "pin_code_access";

        public const string QRCodeAccess = "qr_code_access";

        public const string CallDivert = "call_divert";

        public const string ReportIssue = "report_issue";

        public const string GeneralEnquiry = "general_enquiry";

        public const string MakeSuggestion = "make_suggestion";

        public const string Invitation = "invitation";

        public const string TaxDownload = "tax_download";

        public const string NetworkDevice = "network_device";

        public const string CompanySetup = "company_setup";

        public const string PaymentMethod = "payment_method";

        public const string ViewDeposit = "view_deposit";

        public const string RequestDeposit = "request_deposit";

        /// <summary>
        /// These submit values reuse the book_room and book_service prefixes above, so the three
        /// events of each flow still group by prefix.
        /// </summary>
        public const string BookRoomSubmit = "book_room_submit";

        public const string BookServiceSubmit = "book_service_submit";

        public const string Purchase = "purchase";

        public const string WebViewEvents = "webview_events";

        public const string RaiseQuestionSubmit = "raise_question_submit";
    }
}
