/*
 * Gathers the app's DTO-to-model conversions into one static class. Each public property returns a
 * Func delegate bound to a static method on a per-area mapper, turning a type from the API Dto
 * namespaces into its counterpart in the Models namespaces. The class has no fields and keeps no
 * state, so its members need no setup and can be read in any order, and each read just evaluates
 * its expression again. All but one property only forward to an existing mapper method;
 * ToCentreBaseModels does its own projection and builds a list. Where two properties name the same
 * mapper method, the declared Func type decides which overload the compiler binds.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Models.Models.DeepLink;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;
using TimeZone = GalroNex.Pantheon.Models.Models.Common.TimeZone;
using GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Captcha;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Feedback;
using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Lock;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Maps;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Policies;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Security;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Models.Models.Captcha;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Models.Models.Invitation;
using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Models.Policies;
using GalroNex.Pantheon.Models.Models.Preferences;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Models.Profile;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using GalroNex.Pantheon.Models.Models.Security;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Every member is a read-only static property typed as Func&lt;TIn, TOut&gt;, so a caller gets
    /// a conversion as a value it can pass on, rather than calling a mapper class by name. A method
    /// group converts to a Func whose return type is a base type or interface of what the method
    /// returns, when that type is a reference type. So the Func type declared here is the contract
    /// callers see, even if the mapper returns something more specific.
    /// </summary>
    public static class MapperFunctions
    {
        /// <summary>
        /// Expression-bodied getter with no backing field: each read converts the
        /// AccessCardMapper.ToAccessCard method group to a delegate. Nothing has to be initialised
        /// first, and the same holds for every property below.
        /// </summary>
        public static Func<AccessCardDto, AccessCard> ToAccessCard => AccessCardMapper.ToAccessCard;

        public static Func<AccountDto, Account> ToAccount => AccountMapper.ToAccount;

        /// <summary>
        /// Bound to AccountMapper, not CentreMapper, so centres listed for an account go through
        /// the account mapper. The input is a PagedListDto, but the declared result is a plain
        /// sequence, so callers get no paging fields back, unlike ToCentrePagedList further down.
        /// </summary>
        public static Func<PagedListDto<Api.PantheonApi.Dto.Centres.CentreDto>, IEnumerable<Models.Models.Centres.Centre>> ToAccountCentreList => AccountMapper.ToCentreList;

        public static Func<AccountKeyContactsDto, AccountKeyContacts> ToAccountKeyContacts => AccountMapper.ToAccountKeyContacts;

        /// <summary>
        /// List form of the single-item ToAccountAccessRequest below; both come from AccountMapper,
        /// so a change to one request mapping should be checked against the other.
        /// </summary>
        public static Func<IEnumerable<AccountAccessRequestDto>, IEnumerable<AccountAccessRequest>> ToAccountAccessRequestList => AccountMapper.ToAccountAccessRequestList;

        public static Func<AccountAccessRequestDto, AccountAccessRequest> ToAccountAccessRequest => AccountMapper.ToAccountAccessRequest;

        public static Func<AccountAccessResponseDto, AccountAccessResponse> ToAccountAccessResponse => AccountMapper.ToAccountAccessResponse;

        /// <summary>
        /// The short name hides where it comes from: it converts StatusDto through AccountMapper,
        /// so this Status model is the one AccountMapper produces.
        /// </summary>
        public static Func<StatusDto, Status> ToStatus => AccountMapper.ToStatus;

        public static Func<CreateAccountResponseDto, CreateAccountResponse> ToCreateAccountResponse => AccountMapper.ToCreateAccountResponse;

        /// <summary>
        /// The Referral DTO and model namespaces are not among the using directives, so both types
        /// are written out in full here and on the next property.
        /// </summary>
        public static Func<Api.PantheonApi.Dto.Accounts.Referral.ReferralConfigurationDto, Models.Models.Accounts.Referral.ReferralConfiguration> ToReferralConfiguration => AccountMapper.ToReferralConfiguration;

        public static Func<Api.PantheonApi.Dto.Accounts.Referral.CreateReferralResponseDto, Models.Models.Accounts.Referral.CreateReferralResponse> ToCreateReferralResponse => AccountMapper.ToCreateReferralResponse;

        /// <summary>
        /// The ProductsAndServices namespace is written out because the Common DTO namespace, also
        /// imported, declares a ProductDto as well; the qualified names keep each conversion on the
        /// intended types.
        /// </summary>
        public static Func<Api.PantheonApi.Dto.ProductsAndServices.ProductResponseDto, Models.Models.Accounts.ProductsAndServices.ProductResponse> ToProductResponse => AgreementsMapper.ToProductResponse;

        public static Func<Api.PantheonApi.Dto.ProductsAndServices.ProductDetailsResponseWithPaginationDto, Models.Models.Accounts.ProductsAndServices.ProductDetailsResponseWithPagination> ToProductDetailsPaginationResponse => AgreementsMapper.ToProductDetailsPaginationResponse;

        /// <summary>
        /// The property name says ProductDetails but it binds AgreementsMapper.ToProductList. This
        /// is a different conversion from ToProductList further down, which takes the Common
        /// namespace ProductDto through CommonMapper.
        /// </summary>
        public static Func<IEnumerable<Api.PantheonApi.Dto.ProductsAndServices.ProductDto>, IEnumerable<Models.Models.Accounts.ProductsAndServices.Product>> ToProductDetailsList => AgreementsMapper.ToProductList;

        /// <summary>
        /// Maps an agreements termination enquiry result; the Membership namespace has its own
        /// TerminationEnquiry conversion (ToTerminationEnquiry), handled by MembershipMapper.
        /// </summary>
        public static Func<TerminationEnquiryResponseDto, Models.Models.Accounts.ProductsAndServices.TerminationEnquiryResponse> ToTerminationEnquiryResponse => AgreementsMapper.ToTerminationEnquiryResponse;

        /// <summary>
        /// Agreement summaries go through AgreementSummaryMapper, a separate class from the
        /// AgreementsMapper used just above.
        /// </summary>
        public static Func<IEnumerable<AgreementSummaryResponseDto>, IEnumerable<Models.Models.Accounts.ProductsAndServices.AgreementSummaryResponse>> ToAgreementSummaryListResponse => AgreementSummaryMapper.ToAgreementSummaryListResponse;

        public static Func<TokenResponseDto, Models.Models.Authentication.TokenResponse> ToTokenResponse => AuthenticationMapper.ToTokenResponse;

        public static Func<ResetPasswordResponseDto, Models.Models.Authentication.ResetPasswordResponse> ToResetPasswordResponse => AuthenticationMapper.ToResetPasswordResponse;

        public static Func<IEnumerable<PartnerOfferDto>, IEnumerable<Models.Models.Benefits.PartnerOffer>> ToPartnerOffersList => BenefitsMapper.ToPartnerOffersList;

        public static Func<IEnumerable<FreeVisitDto>, IEnumerable<Models.Models.Benefits.FreeVisit>> ToFreeVisitList => BenefitsMapper.ToFreeVisitList;

        /// <summary>
        /// Single-object conversion, unlike the two list conversions above it in the same benefits
        /// mapper.
        /// </summary>
        public static Func<InternetAccessEntitlementDto, Models.Models.Benefits.InternetAccessEntitlement> ToInternetAccessEntitlement => BenefitsMapper.ToInternetAccessEntitlement;

        public static Func<BusinessSavingsDto, Models.Models.Benefits.BusinessSavings> ToBusinessSavings => BenefitsMapper.ToBusinessSavings;

        /// <summary>
        /// Same input and output types as ToBusinessSavings, but bound to a different method,
        /// ToBusinessSavingsHero. Because the delegate types match, swapping the two properties
        /// would compile without error, so callers must pick by name.
        /// </summary>
        public static Func<BusinessSavingsDto, Models.Models.Benefits.BusinessSavings> ToBusinessSavingsHero => BenefitsMapper.ToBusinessSavingsHero;

        public static Func<BookingDto, Models.Models.Booking.BookingModel> ToBooking => BookingMapper.ToBooking;

        public static Func<MeetingInviteDto, Models.Models.Booking.MeetingInvite> ToMeetingInvite => BookingMapper.ToMeetingInvite;

        /// <summary>
        /// Binds BookingMapper.ToBookingList for a PagedListDto input and a PagedList output. The
        /// ToBookingList property below names the same method with IEnumerable in and IList out,
        /// and the compiler resolves each separately against its own Func type.
        /// </summary>
        public static Func<PagedListDto<BookingDto>, Models.Models.Common.PagedList<Models.Models.Booking.BookingModel>> ToBookingPagedList => BookingMapper.ToBookingList;

        public static Func<IEnumerable<BookingSummaryDto>, IEnumerable<Models.Models.Booking.BookingSummary>> ToBookingSummaryList => BookingMapper.ToBookingSummaryList;

        /// <summary>
        /// Returns IList rather than IEnumerable, so the result supports indexing and Count without
        /// another enumeration; the paged variant with the same method name is ToBookingPagedList
        /// above.
        /// </summary>
        public static Func<IEnumerable<BookingDto>, IList<Models.Models.Booking.BookingModel>> ToBookingList => BookingMapper.ToBookingList;

        /// <summary>
        /// TimeZone here is the alias declared with the using directives for the Common models
        /// type; without it the name would clash with System.TimeZone, which comes in with the
        /// System namespace.
        /// </summary>
        public static Func<IEnumerable<TimeZoneDto>, IEnumerable<TimeZone>> ToTimeZone => BookingMapper.ToTimeZone;

        /// <summary>
        /// The three call-divert conversions return IReadOnlyList, so callers get a count and
        /// indexing but no mutating members on the declared type.
        /// </summary>
        public static Func<IEnumerable<TelephonyAssignmentModelDto>, IReadOnlyList<TelephonyAssignmentModel>> ToTelephonyAssignmentModelList => CallDivertMapper.ToTelephonyAssignmentModelList;

        public static Func<IEnumerable<TelephonyCallDivertSettingsDto>, IReadOnlyList<Models.Models.CallDivert.CallDivertPhones>> ToCallDivertPhones => CallDivertMapper.ToCallDivertPhones;

        public static Func<IEnumerable<TelephonyCallDivertCentreDto>, IReadOnlyList<TelephonyCallDivertCentre>> ToTelephonyCallDivertCentre => CallDivertMapper.ToTelephonyCallDivertCentre;

        public static Func<CaptchaProviderDto, Models.Models.Captcha.CaptchaProvider> ToCaptchaProvider => CaptchaProviderMapper.ToCaptchaProvider;

        /// <summary>
        /// Centre balances are produced by CentreBalanceMapper, yet the result type lives in the
        /// Transactions models namespace.
        /// </summary>
        public static Func<IEnumerable<CentreOnlineBalanceDto>, IEnumerable<Models.Models.Transactions.CentreOnlineBalance>> ToCentreOnlineBalanceResponse => CentreBalanceMapper.ToCentreOnlineBalanceResponse;

        /// <summary>
        /// Maps a full CentreDto; the lighter CentreBaseDto has its own conversions in ToCentreBase
        /// and ToCentreBaseModels below.
        /// </summary>
        public static Func<CentreDto, Models.Models.Centres.Centre> ToCentre => CentreMapper.ToCentre;

        public static Func<IEnumerable<CentreRoleDto>, IEnumerable<Models.Models.Centres.CentreRole>> ToCentreRoleList => CentreMapper.ToCentreRoleList;

        public static Func<IEnumerable<CentreFeatureDto>, IEnumerable<Models.Models.Centres.CentreFeature>> ToCentreFeatures => CentreMapper.ToCentreFeatures;

        public static Func<Api.PantheonApi.Dto.Centres.CentreKeyContactsDto, Models.Models.Centres.CentreKeyContacts> ToCentreKeyContacts => CentreMapper.ToCentreKeyContacts;

        public static Func<Api.PantheonApi.Dto.Centres.CentreBaseDto, Models.Models.Centres.CentreBase> ToCentreBase => CentreMapper.ToCentreBase;

        /// <summary>
        /// The only property with its own logic. It applies CentreMapper.ToCentreBase to every
        /// element and calls ToList right away, so the mapping runs at once and not lazily.
        /// Example: three DTOs give a three-element list, and an empty input gives an empty list. A
        /// null input throws ArgumentNullException from Enumerable.Select, while a null element is
        /// handed to ToCentreBase as it is.
        /// </summary>
        public static Func<IEnumerable<Api.PantheonApi.Dto.Centres.CentreBaseDto>, IEnumerable<Models.Models.Centres.CentreBase>> ToCentreBaseModels => dtos => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(dtos, CentreMapper.ToCentreBase));

        public static Func<CentreWorkingScheduleDto, Models.Models.Centres.CentreWorkingSchedule> ToCentreWorkingSchedule => CentreMapper.ToCentreWorkingSchedule;

        public static Func<IEnumerable<CentreGeoInfoDto>, IEnumerable<Models.Models.Centres.CentreGeoInfo>> ToCentreGeoInfo => CentreMapper.ToCentreGeoInfo;

        public static Func<CentreAvailabilityWithGeocodingDto, Models.Models.Centres.CentreAvailabilityWithGeocoding> ToCentreAvailabilityWithGeocoding => CentreMapper.ToCentreAvailabilityWithGeocoding;

        /// <summary>
        /// Named Get rather than To, but it is still a one-to-one conversion bound to
        /// CentreMapper.GetCentreAvailability.
        /// </summary>
        public static Func<CentreAvailabilityDto, Models.Models.Centres.CentreAvailability> GetCentreAvailability => CentreMapper.GetCentreAvailability;

        /// <summary>
        /// List form of ToCentre. The account-scoped centre list (ToAccountCentreList) uses
        /// AccountMapper instead and takes a paged input.
        /// </summary>
        public static Func<IEnumerable<CentreDto>, IEnumerable<Models.Models.Centres.Centre>> ToCentreList => CentreMapper.ToCentreList;

        public static Func<IEnumerable<Api.PantheonApi.Dto.Centres.InventoryAvailabilityDto>, IEnumerable<Models.Models.Centres.InventoryAvailability>> ToInventoryAvailability => CentreMapper.ToInventoryAvailability;

        /// <summary>
        /// Declares a concrete List result, so callers can add or remove items without copying
        /// first.
        /// </summary>
        public static Func<IEnumerable<Api.PantheonApi.Dto.Centres.WorkspaceAvailabilityDto>, List<Models.Models.Centres.WorkspaceAvailability>> ToWorkspaceAvailabilityList => CentreMapper.ToWorkspaceAvailabilityList;

        public static Func<Api.PantheonApi.Dto.Centres.CentreAvailabilitySearchDefaultsDto, Models.Models.Centres.CentreAvailabilitySearchDefaults> ToCentreAvailabilitySearchDefaults => CentreMapper.ToCentreAvailabilitySearchDefaults;

        public static Func<IEnumerable<WorkspaceTypeDto>, IEnumerable<Models.Models.Centres.WorkspaceType>> ToWorkspaceTypes => CentreMapper.ToWorkspaceTypes;

        public static Func<CentreWithGeocodingDto, Models.Models.Centres.CentreWithGeocoding> ToCentreWithGeocoding => CentreMapper.ToCentreWithGeocoding;

        /// <summary>
        /// Unlike ToAccountCentreList, the result type here is a PagedList, so the paging structure
        /// reaches the caller.
        /// </summary>
        public static Func<PagedListDto<CentreDto>, PagedList<Models.Models.Centres.Centre>> ToCentrePagedList => CentreMapper.ToCentrePagedList;

        public static Func<IEnumerable<LanguageDto>, IEnumerable<Models.Models.Common.Language>> ToLanguageList => CommonMapper.ToLanguageList;

        public static Func<IEnumerable<KeyReferenceDto>, IEnumerable<Models.Models.Common.KeyReference>> ToKeyReferenceList => CommonMapper.ToKeyReferenceList;

        public static Func<OneTimePasswordResponseDto, Models.Models.Security.OneTimePasswordResponse> ToOneTimePasswordResponse => CommonMapper.ToOneTimePasswordResponse;

        public static Func<DocumentUploadDto, Models.Models.Common.DocumentUpload> ToDocumentUpload => CommonMapper.ToDocumentUpload;

        /// <summary>
        /// ProductDto is qualified with the Common namespace to keep it apart from the
        /// ProductsAndServices ProductDto used by ToProductDetailsList.
        /// </summary>
        public static Func<IEnumerable<Api.PantheonApi.Dto.Common.ProductDto>, IEnumerable<Models.Models.Common.Product>> ToProductList => CommonMapper.ToProductList;

        /// <summary>
        /// Title lists are declared as IList, so callers get indexing and Count.
        /// </summary>
        public static Func<IEnumerable<TitleDto>, IList<Models.Models.Common.Title>> ToTitleList => CommonMapper.ToTitleList;

        public static Func<ContactDto, Models.Models.Contacts.Contact> ToContact => ContactsMapper.ToContact;

        public static Func<IEnumerable<ContactDto>, IEnumerable<Models.Models.Contacts.Contact>> ToContactList => ContactsMapper.ToContactList;

        /// <summary>
        /// Same ContactSearchResponseDto page as ToPagedContactList below, but bound to
        /// ContactsMapper.ToPagedList and producing TeamMemberModel items rather than Contact
        /// items.
        /// </summary>
        public static Func<PagedListDto<ContactSearchResponseDto>, PagedList<Models.Models.Contacts.TeamMemberModel>> ToTeamMemberPagedList => ContactsMapper.ToPagedList;

        /// <summary>
        /// Shares its input type with ToTeamMemberPagedList; the Func result type and the bound
        /// method decide whether a search page becomes contacts or team members.
        /// </summary>
        public static Func<PagedListDto<ContactSearchResponseDto>, PagedList<Models.Models.Contacts.Contact>> ToPagedContactList => ContactsMapper.ToPagedContactList;

        public static Func<MembershipEligibilityDto, Models.Models.Contacts.MembershipEligibility> ToMembershipEligibility => ContactsMapper.ToMembershipEligibility;

        public static Func<IEnumerable<CountryDto>, IEnumerable<Models.Models.Common.Country>> ToCountryList => CountriesMapper.ToCountryList;

        public static Func<IEnumerable<StateDto>, IEnumerable<Models.Models.Common.State>> ToStateList => CountriesMapper.ToStateList;

        /// <summary>
        /// Single-object conversion, next to the two list conversions from the same countries
        /// mapper.
        /// </summary>
        public static Func<CountryFromIpDto, Models.Models.Common.CountryFromIp> ToCountryFromIp => CountriesMapper.ToCountryFromIp;

        public static Func<IEnumerable<DepositBalanceCountryDto>, IEnumerable<Models.Models.Accounts.BillingAndPayments.DepositBalances.DepositBalanceCountry>> ToDepositBalanceCountry => DepositBalanceCountryMapper.ToDepositBalanceCountry;

        public static Func<IEnumerable<DirectDebitAccountCentreDto>, IEnumerable<Models.Models.Accounts.BillingAndPayments.DirectDebit.DirectDebitAccountCentre>> ToDirectDebitCentres => DirectDebitMapper.ToDirectDebitCentres;

        public static Func<DirectDebitReferenceDto, Models.Models.Accounts.BillingAndPayments.DirectDebit.DirectDebitReference> ToDirectDebitReference => DirectDebitMapper.ToDirectDebitReference;

        /// <summary>
        /// Single mandate conversion; ToDirectDebitMandates below is the sequence form from the
        /// same mapper.
        /// </summary>
        public static Func<DirectDebitMandateDto, Models.Models.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandate> ToDirectDebitMandate => DirectDebitMapper.ToDirectDebitMandate;

        public static Func<IEnumerable<DirectDebitMandateDto>, IEnumerable<Models.Models.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandate>> ToDirectDebitMandates => DirectDebitMapper.ToDirectDebitMandates;

        public static Func<DirectDebitGuaranteeDto, Models.Models.Accounts.BillingAndPayments.DirectDebit.DirectDebitGuarantee> ToDirectDebitGuarantee => DirectDebitMapper.ToDirectDebitGuarantee;

        /// <summary>
        /// ValidationResponse is the direct-debit model type; its DTO of the same base name is
        /// converted by DirectDebitMapper.
        /// </summary>
        public static Func<ValidationResponseDto, Models.Models.Accounts.BillingAndPayments.DirectDebit.ValidationResponse> ToValidationResponse => DirectDebitMapper.ToValidationResponse;

        public static Func<DirectDebitFieldsDto, Models.Models.Accounts.BillingAndPayments.DirectDebit.DirectDebitFields> ToDirectDebitFields => DirectDebitMapper.ToDirectDebitFields;

        /// <summary>
        /// FAQ DTOs map into the Help models namespace, imported separately from the Faq DTO
        /// namespace.
        /// </summary>
        public static Func<QuestionTreeDto, QuestionTree> ToQuestionTree => FaqMapper.ToQuestionTree;

        public static Func<QuestionResponseTemplateDto, Models.Models.Help.QuestionResponseTemplate> ToResponseTemplate => FaqMapper.ToResponseTemplate;

        public static Func<FiscalStatusDto, Models.Models.FiscalStatus.FiscalStatus> ToFiscalStatus => FiscalStatusMapper.ToFiscalStatus;

        public static Func<TaxNumberValidationResponseDto, Models.Models.FiscalStatus.TaxNumberValidationResponse> ToTaxNumberValidationResponse => FiscalStatusMapper.ToTaxNumberValidationResponse;

        /// <summary>
        /// Third conversion from FiscalStatusMapper; together the three cover status, tax-number
        /// validation results and the status type configuration.
        /// </summary>
        public static Func<FiscalStatusTypesConfigurationDto, Models.Models.FiscalStatus.FiscalStatusTypesConfiguration> ToFiscalStatusTypesConfiguration => FiscalStatusMapper.ToFiscalStatusTypesConfiguration;

        public static Func<IEnumerable<InviteDto>, IEnumerable<Models.Models.Invitation.Invite>> ToInviteList => InvitationMapper.ToInviteList;

        public static Func<Api.PantheonApi.Dto.Invitation.InviteeStatusResponseDto, Models.Models.Invitation.InviteeStatusResponse> ToInviteeStatusResponse => InvitationMapper.ToInviteeStatusResponse;

        /// <summary>
        /// Result type is the unqualified CentreInvoicePreference model, available through the
        /// InvoicePreferences models import.
        /// </summary>
        public static Func<IEnumerable<CentreInvoicePreferenceDto>, IEnumerable<CentreInvoicePreference>> ToCentreInvoicePreferences => InvoicePreferencesMapper.ToCentreInvoicePreferences;

        public static Func<IEnumerable<KeyContactRoleDto>, IEnumerable<Models.Models.Contacts.KeyContactRole>> ToKeyContactRoles => KeyContactsMapper.ToKeyContactRoles;

        /// <summary>
        /// A lock-access DTO is converted by LockAccessMapper into a QuickAccess model.
        /// </summary>
        public static Func<MobileKeyInfoDto, Models.Models.QuickAccess.MobileKeyInfo> ToMobileKeyInfo => LockAccessMapper.ToMobileKeyInfo;

        public static Func<MapProviderDataDto, Models.Models.Maps.MapProviderData> ToMapProviderData => MapProviderMapper.ToMapProviderData;

        public static Func<IEnumerable<MembershipDto>, IEnumerable<Models.Models.Membership.MembershipModel>> ToMemberships => MembershipMapper.ToMemberships;

        public static Func<MembershipUsageDto, Models.Models.Membership.MembershipUsage> ToMembershipUsage => MembershipMapper.ToMembershipUsage;

        public static Func<FilterMembershipOptionsDto, Models.Models.Membership.FilterMembershipOptions> ToFilterMembershipOptions => MembershipMapper.ToFilterMembershipOptions;

        public static Func<MembershipDetailsDto, Models.Models.Membership.MembershipDetails> ToMembershipDetails => MembershipMapper.ToMembershipDetails;

        public static Func<Api.PantheonApi.Dto.Membership.TerminationEnquiryDto, Models.Models.Membership.TerminationEnquiry> ToTerminationEnquiry => MembershipMapper.ToTerminationEnquiry;

        /// <summary>
        /// Input is a ContinuationListDto rather than a PagedListDto, and the result is a single
        /// MembershipsResponse object rather than a sequence. It binds ToMembershipsFiltered, so
        /// the property name and the method name differ.
        /// </summary>
        public static Func<ContinuationListDto<MembershipDto>, Models.Models.Membership.MembershipsResponse> ToFilteredMemberships => MembershipMapper.ToMembershipsFiltered;

        public static Func<CreateNetworkDeviceResponseDto, Models.Models.NetworkDevice.CreateNetworkDeviceResponse> ToCreateNetworkDeviceResponse => NetworkDeviceMapper.ToCreateNetworkDeviceResponse;

        public static Func<NetworkDeviceDto, Models.Models.NetworkDevice.NetworkDevice> ToNetworkDevice => NetworkDeviceMapper.ToNetworkDevice;

        public static Func<NetworkConfigurationDto, Models.Models.NetworkDevice.NetworkConfiguration> ToNetworkConfiguration => NetworkDeviceMapper.ToNetworkConfiguration;

        public static Func<IsPriorityInternetEnabledResponseDto, Models.Models.NetworkDevice.IsPriorityInternetEnabledResponse> ToPriorityInternetEnabledResponse => NetworkDeviceMapper.ToPriorityInternetEnabledResponse;

        public static Func<IsUsernameAvailableResponseDto, Models.Models.NetworkDevice.IsUsernameAvailableResponse> ToUsernameAvailableResponse => NetworkDeviceMapper.ToUsernameAvailableResponse;

        /// <summary>
        /// Takes raw strings and yields DateTime values. How each string becomes a DateTime, and
        /// what happens on text that does not fit, is decided inside
        /// NetworkDeviceUsageMapper.ToTimePeriods.
        /// </summary>
        public static Func<IEnumerable<string>, IEnumerable<DateTime>> ToTimePeriods => NetworkDeviceUsageMapper.ToTimePeriods;

        public static Func<DailyUsageResponseDto, Models.Models.NetworkDevice.DailyUsageResponse> ToDailyUsageResponse => NetworkDeviceUsageMapper.ToDailyUsageResponse;

        public static Func<AverageDailyUsageResponseDto, Models.Models.NetworkDevice.AverageDailyUsageResponse> ToAverageDailyUsageResponse => NetworkDeviceUsageMapper.ToAverageDailyUsageResponse;

        /// <summary>
        /// The last of three usage conversions (daily, average daily, running total), each with its
        /// own DTO and model pair from NetworkDeviceUsageMapper.
        /// </summary>
        public static Func<RunningTotalUsageResponseDto, Models.Models.NetworkDevice.RunningTotalUsageResponse> ToRunningTotalUsageResponse => NetworkDeviceUsageMapper.ToRunningTotalUsageResponse;

        public static Func<HccSessionDto, Models.Models.Accounts.BillingAndPayments.HccSession> ToHccSession => PaymentMapper.ToHccSession;

        public static Func<AddPaymentCardResponseDto, Models.Models.Accounts.BillingAndPayments.AddPaymentCardResponse> ToAddPaymentCardResponse => PaymentMapper.ToAddPaymentCardResponse;

        public static Func<PaymentCardDto, Models.Models.Accounts.BillingAndPayments.PaymentCard> ToPaymentCard => PaymentMapper.ToPaymentCard;

        public static Func<IEnumerable<PaymentMethodsDto>, IEnumerable<Models.Models.Accounts.BillingAndPayments.PaymentMethods>> ToPaymentMethods => PaymentMapper.ToPaymentMethods;

        /// <summary>
        /// Input is a sequence of the DTO type as declared in the Dto namespace, and output is the
        /// CentreDefaultPaymentMethods model type.
        /// </summary>
        public static Func<IEnumerable<CentreDefaultPaymentMetodsDto>, IEnumerable<Models.Models.Accounts.BillingAndPayments.CentreDefaultPaymentMethods>> ToCentreDefaultPaymentMethodsList => PaymentMapper.ToCentreDefaultPaymentMethodsList;

        public static Func<IEnumerable<GetPaymentMethodResponseDto>, IEnumerable<Models.Models.Accounts.BillingAndPayments.GetPaymentMethodResponse>> ToGetPaymentMethodList => PaymentMapper.ToGetPaymentMethodList;

        /// <summary>
        /// Single-object counterpart of ToGetPaymentMethodList above, from the same PaymentMapper.
        /// </summary>
        public static Func<GetPaymentMethodResponseDto, Models.Models.Accounts.BillingAndPayments.GetPaymentMethodResponse> ToGetPaymentMethodResponse => PaymentMapper.ToGetPaymentMethodResponse;

        public static Func<RemovePaymentMethodResponseDto, Models.Models.Accounts.BillingAndPayments.RemovePaymentMethodResponse> ToRemovePaymentMethodResponse => PaymentMapper.ToRemovePaymentMethodResponse;

        /// <summary>
        /// Comes from PaymentMapper but the result type sits in the Products models namespace.
        /// </summary>
        public static Func<LtoPaymentPreauthorizationResponseDto, Models.Models.Products.LtoPaymentPreauthorizationResponse> ToPaymentPreauthorizationResponse => PaymentMapper.ToPaymentPreauthorizationResponse;

        public static Func<FormattedPhoneNumberDto, Models.Models.PhoneNumbers.FormattedPhoneNumber> ToFormattedPhoneNumber => PhoneNumberMapper.ToFormattedPhoneNumber;

        public static Func<PolicyPageContentDto, Models.Models.Policies.PolicyPageContent> ToPolicyPageContent => PoliciesMapper.ToPolicyPageContent;

        /// <summary>
        /// Despite the singular name, this converts a whole PagedListDto of house rules documents
        /// into a PagedList.
        /// </summary>
        public static Func<PagedListDto<HouseRulesDocumentDto>, Models.Models.Common.PagedList<Models.Models.Policies.HouseRulesDocument>> ToHouseRulesDocument => PoliciesMapper.ToHouseRulesDocument;

        public static Func<IEnumerable<PreferenceSettingDto>, IEnumerable<Models.Models.Preferences.PreferenceSetting>> ToPreferenceSettingList => PreferencesMapper.ToPreferenceSettingList;

        /// <summary>
        /// Single-setting counterpart of ToPreferenceSettingList, from the same PreferencesMapper.
        /// </summary>
        public static Func<PreferenceSettingDto, Models.Models.Preferences.PreferenceSetting> ToPreferenceSetting => PreferencesMapper.ToPreferenceSetting;

        public static Func<CurrentProfileContextDto, Models.Models.Profile.CurrentProfileContext> ToCurrentProfileContext => ProfileMapper.ToCurrentProfileContext;

        public static Func<Api.PantheonApi.Dto.Profiles.ProfileDto, Models.Models.Profile.Profile> ToProfile => ProfileMapper.ToProfile;

        public static Func<SecurityPreferencesDto, Models.Models.Profile.SecurityPreferences> ToSecurityPreferences => ProfileMapper.ToSecurityPreferences;

        /// <summary>
        /// Returns a plain string rather than a model; the value is taken from the response DTO by
        /// ProfileMapper.ToSecurityPreferenceUrl.
        /// </summary>
        public static Func<SecurityPreferenceUrlResponseDto, string> ToSecurityPreferenceUrl => ProfileMapper.ToSecurityPreferenceUrl;

        public static Func<RegistrationProfileDto, Models.Models.Accounts.RegistrationProfile> ToRegistrationProfile => RegistrationMapper.ToRegistrationProfile;

        /// <summary>
        /// Declares a concrete List result, like the ServiceSettings list conversions below.
        /// </summary>
        public static Func<IEnumerable<FeedbackCategoryDto>, List<FeedbackCategory>> ToFeedBackCategoryList => ReportIssueMapper.ToFeedBackCategoryList;

        public static Func<AvailableInventoryInfoDto, Models.Models.Booking.AvailableInventoryInfo> ToAvailableInventoryInfo => ReservationMapper.ToAvailableInventoryInfo;

        /// <summary>
        /// Sequence counterpart of ToAvailableInventoryInfo above; both are bound to
        /// ReservationMapper.
        /// </summary>
        public static Func<IEnumerable<AvailableInventoryInfoDto>, IEnumerable<Models.Models.Booking.AvailableInventoryInfo>> ToAvailableInventoryInfos => ReservationMapper.ToAvailableInventoryInfos;

        public static Func<CmrEligibilityDto, Models.Models.Booking.CmrEligibility> ToCmrEligibility => ReservationMapper.ToCmrEligibility;

        public static Func<RetainerConfigurationDto, Models.Models.Accounts.BillingAndPayments.DepositBalances.RetainerConfiguration> ToRetainerConfiguration => RetainerMapper.ToRetainerConfiguration;

        /// <summary>
        /// Retainer bank accounts arrive as a PagedListDto and leave as a PagedList, so the paging
        /// structure is kept.
        /// </summary>
        public static Func<PagedListDto<AvailableBankAccountDto>, Models.Models.Common.PagedList<Models.Models.Accounts.BillingAndPayments.DepositBalances.AvailableBankAccount>> ToPagedAvailableBankAccounts => RetainerMapper.ToPagedAvailableBankAccounts;

        public static Func<BookingServicesDto, Models.Models.Booking.BookingServices> ToBookingServices => ServiceMapper.ToBookingServices;

        /// <summary>
        /// ServiceReservation maps into the TemporaryReservation models namespace even though it
        /// comes from ServiceMapper.
        /// </summary>
        public static Func<ServiceReservationDto, Models.Models.TemporaryReservation.ServiceReservation> ToServiceReservation => ServiceMapper.ToServiceReservation;

        /// <summary>
        /// The bound method is named ToServicesList, but the declared result is a PagedList and not
        /// a plain list.
        /// </summary>
        public static Func<PagedListDto<Api.PantheonApi.Dto.ProductsAndServices.ServiceDto>, Models.Models.Common.PagedList<Models.Models.Accounts.ProductsAndServices.Service>> ToServicePagedList => ServiceSaleMapper.ToServicesList;

        /// <summary>
        /// The ServiceSettings list conversions return concrete List results, and
        /// ToProvisionServiceResponse converts a single object.
        /// </summary>
        public static Func<IEnumerable<ConfigurableServiceCountryDto>, List<ConfigurableServiceCountry>> ToConfigurableServiceCountryList => ServiceSettingsMapper.ToConfigurableServiceCountryList;

        public static Func<IEnumerable<CcaConfigurationDto>, List<CcaConfiguration>> ToCcaConfigurationList => ServiceSettingsMapper.ToCcaConfigurationList;

        public static Func<IEnumerable<GreetingDto>, List<Greeting>> ToGreetingList => ServiceSettingsMapper.ToGreetingList;

        public static Func<ProvisionServiceResponseDto, ProvisionServiceResponse> ToProvisionServiceResponse => ServiceSettingsMapper.ToProvisionServiceResponse;

        public static Func<IEnumerable<MfaConfigurationDto>, List<MfaConfiguration>> ToMfaConfigurationsList => ServiceSettingsMapper.ToMfaConfigurationsList;

        /// <summary>
        /// Single-object counterpart of ToMfaConfigurationsList, both from ServiceSettingsMapper.
        /// </summary>
        public static Func<MfaConfigurationDto, MfaConfiguration> ToMfaConfiguration => ServiceSettingsMapper.ToMfaConfiguration;

        public static Func<SwitchableAccountDto, Models.Models.Accounts.SwitchableAccount> ToSwitchableAccount => SwitchableAccountMapper.ToSwitchableAccount;

        /// <summary>
        /// Bound to SwitchableAccountMapper.ToPagedList; the method name is shared with
        /// ContactsMapper.ToPagedList, and the class prefix is what tells them apart.
        /// </summary>
        public static Func<PagedListDto<SwitchableAccountDto>, Models.Models.Common.PagedList<Models.Models.Accounts.SwitchableAccount>> ToSwitchableAccountPagedList => SwitchableAccountMapper.ToPagedList;

        public static Func<FilterOptionsDto, Models.Models.Accounts.FilterOptions> ToFilterOptions => SwitchableAccountMapper.ToFilterOptions;

        /// <summary>
        /// SlotDto maps to a TimeSlot model from the TemporaryReservation namespace.
        /// </summary>
        public static Func<SlotDto, Models.Models.TemporaryReservation.TimeSlot> ToTimeSlot => TemporaryReservationMapper.ToTimeSlot;

        public static Func<TemporaryReservationDto, Models.Models.TemporaryReservation.TemporaryReservation> ToTemporaryReservation => TemporaryReservationMapper.ToTemporaryReservation;

        /// <summary>
        /// Bound to TransactionsMapper.TransactionsResponse, a method name without the To prefix
        /// the property has.
        /// </summary>
        public static Func<IEnumerable<TransactionsDto>, IEnumerable<Models.Models.Transactions.Transaction>> ToTransactionsResponse => TransactionsMapper.TransactionsResponse;

        /// <summary>
        /// Property and method names differ in plurality (SummaryList versus Summary), but both
        /// work on sequences of centre transaction summaries.
        /// </summary>
        public static Func<IEnumerable<CentreTransactionSummaryDto>, IEnumerable<Models.Models.Transactions.CentreTransactionSummary>> ToCentreTransactionSummaryList => TransactionsMapper.ToCentreTransactionSummary;

        public static Func<PagedListDto<CentreTransactionDto>, PagedList<Models.Models.Transactions.CentreTransaction>> ToPagedCentreTransactionsList => TransactionsMapper.ToPagedCentreTransactionsList;

        public static Func<IEnumerable<PaymentResponseDto>, IEnumerable<Models.Models.Transactions.PaymentResponse>> ToInvoicesPaymentResponse => TransactionsMapper.ToInvoicesPaymentResponse;

        public static Func<IEnumerable<InvoiceDto>, IEnumerable<Models.Models.Transactions.Invoice>> ToInvoicesListResponse => TransactionsMapper.ToInvoicesListResponse;

        /// <summary>
        /// Single outstanding invoice conversion, next to the sequence conversions for invoices and
        /// payments above.
        /// </summary>
        public static Func<OutstandingInvoiceDto, Models.Models.Transactions.OutstandingInvoice> ToOutstandingInvoice => TransactionsMapper.ToOutstandingInvoice;

        public static Func<TransactionDetailsResponseDto, Models.Models.Transactions.TransactionDetailsResponse> ToTransactionDetailsResponse => TransactionsMapper.ToTransactionDetailsResponse;

        public static Func<PlanAgreementsDto, Models.Models.Products.PlanAgreements> ToPlanAgreements => ProductMapper.ToPlanAgreements;

        /// <summary>
        /// Bound to ProductMapper.ToPlanPricing, so the property and method names differ.
        /// </summary>
        public static Func<PlanPriceDto, Models.Models.Products.PlanPrice> ToProductPlanPricing => ProductMapper.ToPlanPricing;

        public static Func<ProductAvailabilityDto, Models.Models.Products.ProductAvailability> ToProductAvailability => ProductMapper.ToProductAvailability;

        public static Func<ProductPlanResponseDto, Models.Models.Products.ProductPlanResponse> ToProductPlanResponse => ProductMapper.ToProductPlanResponse;

        /// <summary>
        /// A PrinterPinDto is converted into a WorldKeyPin model by WorldKeyPinMapper.
        /// </summary>
        public static Func<PrinterPinDto, Models.Models.QuickAccess.WorldKeyPin> ToWorldKeyPin => WorldKeyPinMapper.ToWorldKeyPin;

        /// <summary>
        /// The DeepLink DTO is converted by UiConfigurationMapper, not by a mapper named after deep
        /// links.
        /// </summary>
        public static Func<Api.PantheonApi.Dto.DeepLink.DeepLinkDto, Models.Models.DeepLink.DeepLink> ToDeepLink => UiConfigurationMapper.ToDeepLink;

        public static Func<Api.PantheonApi.Dto.Workspace.TimeSlotDiscountsDto, Models.Models.Workspace.TimeSlotDiscounts> ToTimeSlotDiscounts => WorkspacesDiscountsMapper.ToTimeSlotDiscounts;

        /// <summary>
        /// Location-level counterpart of ToTimeSlotDiscounts; both come from
        /// WorkspacesDiscountsMapper.
        /// </summary>
        public static Func<Api.PantheonApi.Dto.Workspace.LocationTimeSlotDiscountsDto, Models.Models.Workspace.LocationTimeSlotDiscounts> ToLocationTimeSlotDiscounts => WorkspacesDiscountsMapper.ToLocationTimeSlotDiscounts;

        /// <summary>
        /// Takes and returns List rather than IEnumerable, so callers must pass a List (not any
        /// sequence) and get a concrete List back.
        /// </summary>
        public static Func<List<OrderServicesGroupDto>, List<Models.Models.Accounts.ProductsAndServices.OrderServicesGroup>> ToOrderServicesGroup => OrderServicesMapper.ToOrderServicesGroup;
    }
}
