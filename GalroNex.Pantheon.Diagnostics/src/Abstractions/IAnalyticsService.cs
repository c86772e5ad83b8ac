using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Diagnostics.Abstractions
{
    /// <summary>
    /// AnalyticsService Another layer on top of ClickStreamService
    /// This interface provide a more specific set of methods to track each specific user actions on the app
    /// </summary>
    public interface IAnalyticsService
    {
        /// <summary>
        /// Init method to call in any app startup routine
        /// </summary>
        void Init(string brand);

        /// <summary>
        /// Request to set global telemetry properties
        /// </summary>
        /// <param name="userDataTelemetryModel"></param>
        /// <param name="language"></param>
        void SetGlobalPropertiesTelemetry(UserDataTelemetryModel userDataTelemetryModel, string language);

        /// <summary>
        /// Request to track successful login
        /// </summary>
        /// <param name="loginSubmitType"></param>
        void LoginSuccessTelemetry(LoginSubmitType loginSubmitType);

        /// <summary>
        /// Request to track when any user successfully signs up
        /// </summary>
        void SignUpTelemetry();

        /// <summary>
        /// Request to track when a user successfully request a new password
        /// </summary>
        void LoginPasswordResetSubmitSuccessTelemetry();

        /// <summary>
        /// Request to track navigation from and to different pages
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        void NavigationMainClickTelemetry(string from, string to);

        /// <summary>
        /// Request to track when a user favourite a location
        /// </summary>
        /// <param name="isFavourite"></param>
        /// <param name="centreName"></param>
        /// <param name="centreId"></param>
        void BookingLocationFavoriteTelemetry(bool isFavourite, string centreName, int centreId);

        /// <summary>
        /// Request to track a user search
        /// </summary>
        /// <param name="searchTerm"></param>
        void BookingSearchClickTelemetry(string searchTerm);

        /// <summary>
        /// Request to track each successful search
        /// </summary>
        ///  <param name="criteria"></param>
        /// <param name="sortOrderType"></param>
        void BookingSearchSortClickTelemetry(string criteria, SortOrderType sortOrderType);

        /// <summary>
        /// Request to track a user filter search
        /// </summary>
        /// <param name="criteria"></param>
        void BookingSearchFilterClickTelemetry(string criteria);

        /// <summary>
        /// Request to track each successful submit form for a tour
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="contactWorkspaceTypes"></param>
        /// <param name="date"></param>
        void BookingTourFormSubmitSuccessTelemetry(int centreId, string centreName, ContactWorkspaceTypes contactWorkspaceTypes, DateTime date);

        /// <summary>
        /// Request to track each surccessful submit form for a centre
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="contactWorkspaceTypes"></param>
        void BookingCentreEnquiryFormSubmitSuccessTelemetry(int centreId, string centreName, ContactWorkspaceTypes contactWorkspaceTypes);

        /// <summary>
        /// Request to track when a user pays successfully an invoice
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <param name="date"></param>
        /// <param name="cost"></param>
        /// <param name="paymentMethodType"></param>
        /// <param name="currency"></param>
        void BookingInvoicePaymentSuccessTelemetry(string invoiceId, DateTime? date, decimal cost, PaymentMethodType paymentMethodType, string currency);

        /// <summary>
        /// Request to track when an admin deletes a member successfully
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="companyName"></param>
        /// <param name="isAdmin"></param>
        /// <param name="uploadType"></param>
        void MemberDeletionSuccessTelemetry(string companyId, string companyName, bool isAdmin, UploadType uploadType);

        /// <summary>
        /// Request to track when an admin manually add a new member
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="companyName"></param>
        /// <param name="isAdmin"></param>
        /// <param name="uploadType"></param>
        void AddMemberSuccessTelemetry(string companyId, string companyName, bool isAdmin, UploadType uploadType);

        /// <summary>
        /// Request to track when a user clicks the invoice enquire link
        /// </summary>
        void InvoiceEnquiryHelpSectionShortcutTelemetry();

        /// <summary>
        /// Request to track when a user downloads an invoice 
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <param name="date"></param>
        void InvoiceDownloadSuccessTelemetry(string invoiceId, DateTime? date);

        /// <summary>
        /// Request to track when a user uploads an ID document
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <param name="date"></param>
        void FinancialDocumentUploadSuccessTelemetry(string invoiceId, DateTime? date);

        /// <summary>
        /// Request to track when a user downloads tax documents
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <param name="date"></param>
        void InvoiceTaxDetailsDownloadSuccessTelemetry(string invoiceId, DateTime? date);

        /// <summary>
        /// Request to track when a user submits a request to end a workspace
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="isBusinessContinuityOptIn"></param>
        void AgreementEndRequestSuccessTelemetry(int centreId, string centreName, bool isBusinessContinuityOptIn);

        /// <summary>
        /// Request to return a retainer
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        void ReturnRetainerRequestSuccessTelemetry(int centreId, string centreName);

        /// <summary>
        /// Request to track when a user requests to see his codepin
        /// </summary>
        /// <param name="isCodePinRequest"></param>
        void CodePinRequestedOrRevealedSuccessTelemetry(bool isCodePinRequest);

        /// <summary>
        /// Request to track when a user requests to see his QR code
        /// </summary>
        /// <param name="isCodeRqRequest"></param>
        void CodeQrRequestedOrRevealedSuccessTelemetry(bool isCodeRqRequest);

        /// <summary>
        /// Request to track when a user requests his email pass over the barriers
        /// </summary>
        void CodeAuthenticationRequestSuccessTelemetry();

        /// <summary>
        /// Request to track when a user request a door unlock
        /// </summary>
        /// <param name="isSuccess"></param>
        void DoorUnlockRequestTelemetry(bool isSuccess);

        /// <summary>
        /// Request to track when a user successfully configures a call divert number
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="callDivertPhoneType"></param>
        void CallDivertConfiguredSuccessTelemetry(int centreId, string centreName, CallDivertPhoneType callDivertPhoneType);

        /// <summary>
        /// Request to track when a user raises an issue
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="issueType"></param>
        void IssueSubmittedSuccessTelemetry(int centreId, string centreName, string issueType);

        /// <summary>
        /// Request to track when a user submits a general enquiry
        /// </summary>
        void GeneralEnquirySubmittedSuccessTelemetry();

        /// <summary>
        /// Request to track when a user sends a feature suggestion
        /// </summary>
        void MakeSuggestionTelemetry();

        /// <summary>
        /// Request to track when a user accept a company or the admin of user accepts
        /// </summary>
        /// <param name="entityType"></param>
        void AccountInvitationAcceptedSuccessTelemetry(EntityType entityType);

        /// <summary>
        /// Request to track when a user reject a company or the admin of  user rejects
        /// </summary>
        /// <param name="entityType"></param>
        void AccountInvitationRejectedSuccessTelemetry(EntityType entityType);

        /// <summary>
        /// Requset to track when a new device is added manually or in bulk
        /// </summary>
        /// <param name="actionType"></param>
        void AddNetworkDeviceSuccessTelemetry(ActionType actionType);

        /// <summary>
        /// Requset to track when a new device is removed manually or in bulk
        /// </summary>
        /// <param name="actionType"></param>
        void NetworkDeviceRemovedSucessTelemetry(ActionType actionType);

        /// <summary>
        /// Request to track when a user adds a company
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="companyName"></param>
        /// <param name="country"></param>
        void CompanyAddedSuccessTelemetry(string companyId, string companyName, string country);

        /// <summary>
        /// Request to track when a user or admin of user adds a payment method
        /// </summary>
        /// <param name="entityType"></param>
        /// <param name="paymentMethodType"></param>
        void PaymentMethodAddedSuccessTelemetry(EntityType entityType, PaymentMethodType paymentMethodType);

        /// <summary>
        /// Request to track when a user or admin of user removes a payment method
        /// </summary>
        /// <param name="entityType"></param>
        /// <param name="paymentMethodType"></param>
        void PaymentMethodRemovedSuccessTelemetry(EntityType entityType, PaymentMethodType paymentMethodType);

        /// <summary>
        /// REquest to track when a user click the deposit view
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        void DepositViewClickTelemetry(int centreId, string centreName);

        /// <summary>
        /// Request to track when a usre return a deposit
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        void DepositReturnClickTelemetry(int centreId, string centreName);

        /// <summary>
        /// Request to track when a user edits a booking successfully
        /// </summary>
        /// <param name="bookingId"></param>
        void BookingEditSuccessTelemetry(string bookingId);

        /// <summary>
        /// Request to track a initial booking location search
        /// </summary>
        /// <param name="productType"></param>
        void BookingLocationSearchInitTelemetry(ProductType productType);
        /// <summary>
        /// Request to track a booking location search
        /// </summary>
        /// <param name="workspaceType"></param>
        /// <param name="searchTerm"></param>
        void BookingLocationSearchClickTelemetry(ProductType workspaceType, string searchTerm);

        /// <summary>
        /// Request to track when a user clicks a centre from the search results
        /// </summary>
        /// <param name="workspaceType"></param>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="searchTerm"></param>
        void BookingLocationSearchCentreSelectedTelemetry(ProductType workspaceType, string centreId, string centreName, string searchTerm);

        /// <summary>
        /// Request to track when a user clicks a room from the search results
        /// </summary>
        /// <param name="bookingSearchTelemetryModel"></param>
        void BookingLocationSearchRoomOptionSelectedTelemetry(BookingSearchTelemetryModel bookingSearchTelemetryModel);

        /// <summary>
        /// Request to track when a user sees the review page, after selecting a room option
        /// </summary>
        /// <param name="reservationModel"></param>
        /// <param name="slot"></param>
        void BookingLocationSearchReviewScreenTelemetry(ReservationModel reservationModel, TimeSlot slot);

        /// <summary>
        /// Request to track when a user add a service
        /// </summary>
        /// <param name="service"></param>
        /// <param name="booking"></param>
        void BookingLocationSearchServiceAddedTelemetry(ServiceModel service, BookingModel booking);

        /// <summary>
        /// Request to track when a user remove a service
        /// </summary>
        /// <param name="service"></param>
        /// <param name="booking"></param>
        void BookingLocationSearchServiceRemovedTelemetry(ServiceModel service, BookingModel booking);

        /// <summary>
        /// Request to track when a user adds a recurrence
        /// </summary>
        /// <param name="recurrenceBookingTelemetryModel"></param>
        void BookingLocationSearchRecurrenceAddedTelemetry(RecurrenceBookingTelemetryModel recurrenceBookingTelemetryModel);

        /// <summary>
        /// Request to track when a user add an timeslot (different from adding a recurrence)
        /// </summary>
        /// <param name="reservationModel"></param>
        /// <param name="bookingPrice"></param>
        /// <param name="slot"></param>
        void BookingLocationSearchTimeslotAddedTelemetry(ReservationModel reservationModel, Price bookingPrice, TimeSlot slot);

        /// <summary>
        /// Request to track when a user selects a payment method
        /// </summary>
        /// <param name="reservationModel"></param>
        /// <param name="bookingPrice"></param>
        /// <param name="paymentMethodType"></param>
        void BookingLocationSearchPaymentMethodReviewTelemetry(ReservationModel reservationModel, Price bookingPrice, PaymentMethodType paymentMethodType);

        /// <summary>
        /// Request to track a general purchase
        /// </summary>
        /// <param name="ecommerceDataTelemetryModel"></param>
        void PurchaseTelemetry(EcommerceDataTelemetryModel ecommerceDataTelemetryModel);

        /// <summary>
        /// Request to track a general refund
        /// </summary>
        /// <param name="ecommerceDataTelemetryModel"></param>
        void RefundTelemetry(EcommerceDataTelemetryModel ecommerceDataTelemetryModel);

        /// <summary>
        /// Request to track a help section based on an specific node id
        /// </summary>
        /// <param name="fromNodeId"></param>
        /// <param name="toNodeId"></param>
        void HelpSectionRequestSuccessTelemetry(string fromNodeId, string toNodeId);

        /// <summary>
        /// Request to track when a user reaches the membership view (single)
        /// </summary>
        /// <param name="membershipTelemetryModel"></param>
        void MembershipViewSuccessTelemetry(MembershipTelemetryModel membershipTelemetryModel);

        /// <summary>
        /// Request to track when a user reaches the membership benefits
        /// </summary>
        /// <param name="membershipTelemetryModel"></param>
        void MembershipViewBenefitsSuccessTelemetry(MembershipTelemetryModel membershipTelemetryModel);

        /// <summary>
        /// Request to track when a user reaches the membership qr code
        /// </summary>
        /// <param name="membershipTelemetryModel"></param>
        void MembershipViewQrSuccessTelemetry(MembershipTelemetryModel membershipTelemetryModel);

        /// <summary>
        /// Request to track when a user reaches the membership expired
        /// </summary>
        /// <param name="membershipTelemetryModel"></param>
        void MembershipViewExpiredSuccessTelemetry(MembershipTelemetryModel membershipTelemetryModel);

        /// <summary>
        /// Request to track when the membership view (multiple), carousel is scrolled to the end
        /// </summary>
        /// <param name="membershipTelemetryModel"></param>
        void MembershipScrollThroughSuccessTelemetry(MembershipTelemetryModel membershipTelemetryModel);

        /// <summary>
        /// Request to track when a user changes the app's language
        /// </summary>
        /// <param name="oldLanguage"></param>
        /// <param name="newLanguage"></param>
        void LanguageChangedRequestSuccessTelemetry(string oldLanguage, string newLanguage);

        /// <summary>
        /// Request to track when a user reaches a centre detail view (scheme, pricing comparision, etc)
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        void CentreDetailsViewSuccessTelemetry(int centreId, string centreName);

        /// <summary>
        /// Request to track when a user opts out of the business continuity product, not having chosen to purchase a silent opt out
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="centreCountryIso"></param>
        /// <param name="agreementProduct"></param>
        /// <param name="serviceCost"></param>
        /// <param name="voProductAvailable"></param>
        void BusinessContinuityOptOutSelected(int centreId, string centreName, string centreCountryIso, int agreementProduct, int serviceCost,
            int voProductAvailable);

        /// <summary>
        /// Request to track when a user opts out of the business continuity product, having purchased a silent opt out
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="centreCountryIso"></param>
        /// <param name="agreementProduct"></param>
        /// <param name="serviceCost"></param>
        /// <param name="voProduct"></param>
        /// <param name="voProductCost"></param>
        void BusinessContinuitySilentOptOutSelected(int centreId, string centreName, string centreCountryIso, int agreementProduct, int serviceCost,
            int voProduct, int voProductCost);

        /// <summary>
        /// Request to track when a user opts in to business continuity
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="centreCountryIso"></param>
        /// <param name="agreementProduct"></param>
        /// <param name="serviceCost"></param>
        /// <param name="voProductAvailable"></param>
        void BusinessContinuityOptInSelected(int centreId, string centreName, string centreCountryIso, int agreementProduct, int serviceCost,
            int voProductAvailable);

        /// <summary>
        /// Request to track when a user enqueries about workspace recovery
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="centreCountryIso"></param>
        /// <param name="agreementProduct"></param>
        /// <param name="voProductAvailable"></param>
        /// <param name="businessContinuityPurchased"></param>
        void AgreementEndRequestWorkspaceRecoveryEnquiry(int centreId, string centreName, string centreCountryIso, int agreementProduct, int voProductAvailable,
            int businessContinuityPurchased);

        /// <summary>
        /// Request to track when a user adds a service to an agreement
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="centreCountryIso"></param>
        /// <param name="agreementProduct"></param>
        /// <param name="businessContinuityPurchased"></param>
        /// <param name="selectedProduct"></param>
        void AgreementEndRequestAddProducts(int centreId, string centreName, string centreCountryIso, int agreementProduct, int businessContinuityPurchased,
            string selectedProduct);

        /// <summary>
        /// Request to track when a user views the retained balance
        /// </summary>
        /// <param name="centreId"></param>
        /// <param name="centreName"></param>
        /// <param name="centreCountryIso"></param>
        /// <param name="agreementProduct"></param>
        void AgreementEndRequestViewRetainerbalance(int centreId, string centreName, string centreCountryIso, int agreementProduct);

        /// <summary>
        /// Request to track when a user click any tile
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        void TileClickSuccessTelemetry(string from, string to);

        /// <summary>
        /// Request to track xamarin screen name when the screen is viewed
        /// </summary>
        /// <param name="page"></param>
        void ScreenViewTelemetry(Page page);

        /// <summary>
        /// Request to track custom screen name when the screen is viewed
        /// </summary>
        /// <param name="screenClass"></param>
        /// <param name="screenName"></param>
        void ScreenViewTelemetry(string screenClass, string screenName);

        /// <summary>
        /// Request to track when a user select the membership country in step1
        /// </summary>
        /// <param name="countryIso"></param>
        void NewMembershipStep1CountrySelected(string countryIso);

        /// <summary>
        /// Request to track when a user select a membership not eligible in step1
        /// </summary>
        /// <param name="purchaseType"></param>
        void NewMembershipStep1NotEligible(MembershipPurchaseType purchaseType);

        /// <summary>
        /// Request when a membership country is not available in step1
        /// </summary>
        /// <param name="countryIso"></param>
        void NewMembershipStep1CountryNotAvailable(string countryIso);

        /// <summary>
        /// Request to track when a user select the membership plan in step2
        /// </summary>
        /// <param name="newMembership"></param>
        void NewMembershipStep2PlanSelected(NewMembershipTelemetryModel newMembership);

        /// <summary>
        /// Request to track when a user see the membership purchase information in step 3
        /// </summary>
        /// <param name="newMembership"></param>
        void NewMembershipStep3PurchaseReview(NewMembershipTelemetryModel newMembership);

        /// <summary>
        /// Request to track when a user completes the membership purchase in step4
        /// </summary>
        /// <param name="newMembership"></param>
        void NewMembershipStep4PurchaseCompleted(NewMembershipTelemetryModel newMembership);

        /// <summary>
        /// Request to track when a user fails the membership purchase in step4
        /// </summary>
        /// <param name="newMembership"></param>
        void NewMembershipStep4PurchaseFail(NewMembershipTelemetryModel newMembership);

        /// <summary>
        /// Request to track enquiry about services (e.g IT Solutions, etc),
        /// </summary>
        /// <param name="services"></param>
        void ServicesEnquirySuccess(IEnumerable<string> services);

        /// <summary>
        /// Request to track the business savings banner, under the event name of the same name in
        /// GoogleAnalyticsEventsNames. The three BusinessSavings methods start with the same
        /// parameters in the same order: countryIso, centreId, customerTypeId. Keep them aligned
        /// when a parameter is added. Like most centre events here, this one takes centreId as an
        /// int, but BookingLocationSearchCentreSelectedTelemetry takes it as a string.
        /// customerTypeId is nullable, so a caller with no customer type can pass null. Unlike most
        /// members of this interface, the BusinessSavings, BusinessContinuity, AgreementEndRequest
        /// and NewMembership methods have no Telemetry suffix.
        /// </summary>
        void BusinessSavingsBanner(string countryIso, int centreId, int? customerTypeId);

        /// <summary>
        /// Request to track a vendor discount in business savings, with the same leading
        /// countryIso, centreId and customerTypeId as the banner. discountPercentage is nullable,
        /// for a vendor with no percentage to report. The type does not say whether 12.5 or 0.125
        /// means twelve and a half percent, so keep one scale across callers. Properties in
        /// ITelemetryService and ITelemetryProvider are string-to-string dictionaries, so a double
        /// reaches a provider only as text. The same 12.5 becomes "12.5" with the invariant culture
        /// but "12,5" under a culture that uses a decimal comma.
        /// </summary>
        void BusinessSavingsVendorDiscount(string countryIso, int centreId, int? customerTypeId, string vendorLogo, double? discountPercentage, string category);

        /// <summary>
        /// Request to track deals and savings in business savings, with the same leading
        /// countryIso, centreId and customerTypeId as the banner. dealsCta is a free string, unlike
        /// the enum-typed parameters elsewhere in this interface, so nothing in its type limits
        /// which values appear. A key of the same name, DealsCta, exists in
        /// GoogleAnalyticsPropertiesNames.
        /// </summary>
        void BusinessSavingsDealsAndSavings(string countryIso, int centreId, int? customerTypeId, string dealsCta);
    }
}
