/*
 * Implements several service interfaces as HTTP clients by turning each interface call into a
 * request through Refit. Every method puts its parameters into an object array in declaration
 * order. It then asks the shared IRequestBuilder for the request function matching the method name
 * and parameter types, calls that function with the class's HttpClient, and returns the raw
 * Task<HttpResponseMessage>. Each class reads one HttpClient and one IRequestBuilder on every
 * call. The warning suppression opened here stays in force down to the matching restore at the
 * end.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace Refit.Implementation
{
    using global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
    using global::Newtonsoft.Json;
    using global::System.Reflection;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.Linq;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::GalroNex.Pantheon.Api.PantheonApi.Services;

    internal static partial class Generated
    {
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class GalroNexPantheonApiPantheonApiServicesIAccountKeyContactsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IAccountKeyContactsApi
        {
            /// <summary>
            /// Explicit interface implementation, so it is reachable only through an
            /// IAccountKeyContactsApi reference, not through the class type. It reads the Client
            /// and requestBuilder members of this partial class in the same way as the other
            /// classes here.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountKeyContactsApi.GetKeyContacts(int centreNumber, CancellationToken cancellationToken)
            {
                // Each value's position must match the Type array on the next line and the
                // interface's parameter order, because the request function binds arguments by
                // index; swapping centreNumber and the token would bind the wrong value to each
                // parameter.
                var arguments = new object[] { centreNumber, cancellationToken };
                // The name and the Type array together pick the interface method, so overloads are
                // told apart only by their parameter types; if either differs from the interface
                // signature, no method matches. The returned function carries the HTTP verb, path
                // and parameter mapping declared on that interface method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetKeyContacts", new Type[] { typeof(int), typeof(CancellationToken) });
                // The function returns object, so the cast restores the declared return type. The
                // response comes back unread, which leaves checking the status code, reading the
                // body and disposing the message to the caller.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Takes no CancellationToken, so a caller has no way to cancel this request through
            /// this method. Neither a null nor an empty sequence is rejected here; either one is
            /// passed on to the request function as it is.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountKeyContactsApi.UpdateCentreKeyContacts(IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreKeyContactsUpdateRequestDto> requestBody)
            {
                var arguments = new object[] { requestBody };
                // The Type entry names the generic IEnumerable of the DTO exactly as the interface
                // declares it; a concrete collection type such as List here would not match the
                // interface parameter.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCentreKeyContacts", new Type[] { typeof(IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreKeyContactsUpdateRequestDto>) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <summary>
        /// Excluded from coverage, stepped over by the debugger and hidden from IntelliSense. The
        /// class is private, so only code inside Generated can create it, and outside callers see
        /// it only as IAccountNetworkConfigurationsApi.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIAccountNetworkConfigurationsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IAccountNetworkConfigurationsApi
        {
            /// <summary>
            /// Passed to every request function, so all calls from one instance share this client's
            /// settings, such as base address and default headers.
            /// </summary>
            public HttpClient Client { get; }
            /// <summary>
            /// Supplies the per-method request functions; being readonly, it cannot be replaced
            /// after construction.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Stores both dependencies as given, with no null check; a null builder only fails,
            /// with a NullReferenceException, at the first method call, not here.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIAccountNetworkConfigurationsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;

            }

            /// <summary>
            /// Public form, reached when the caller holds the class type; calls made through the
            /// interface go to the explicit implementation further down, which builds the same
            /// request.
            /// </summary>
            public Task<HttpResponseMessage> GetAccountNetworkConfiguration(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                // A single CancellationToken entry, so this lookup selects the
                // parameterless-apart-from-token overload of the interface method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountNetworkConfiguration", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Same packing as GetAccountNetworkConfiguration; only the method name differs, so the
            /// name string alone selects which interface method's route is used.
            /// </summary>
            public Task<HttpResponseMessage> GetIfUserHasPriorityInternetEnabled(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetIfUserHasPriorityInternetEnabled", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The query DTO is passed as one argument; how its properties become parts of the
            /// request is set by the attributes on the interface method, not here.
            /// </summary>
            public Task<HttpResponseMessage> GetUsernameAvailability(GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.GetUsernameAvailabilityQueryDto getUsernameAvailabilityQueryDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { getUsernameAvailabilityQueryDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUsernameAvailability", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.GetUsernameAvailabilityQueryDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Create and update take different DTO types, so their Type arrays differ in the first
            /// entry even though both end with a CancellationToken.
            /// </summary>
            public Task<HttpResponseMessage> CreateAccountNetworkConfiguration(GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkConfigurationRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateAccountNetworkConfiguration", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkConfigurationRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// A null request is not caught here; it is placed in the array and passed to the
            /// request function as is.
            /// </summary>
            public Task<HttpResponseMessage> UpdateAccountNetworkConfiguration(GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkConfigurationRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateAccountNetworkConfiguration", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkConfigurationRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit implementation with the same body as the public
            /// GetAccountNetworkConfiguration. Which of the two runs depends only on whether the
            /// caller holds the class or the interface type, so a change to one should be made to
            /// the other as well.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountNetworkConfigurationsApi.GetAccountNetworkConfiguration(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountNetworkConfiguration", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Mirrors the public GetIfUserHasPriorityInternetEnabled; the name, argument order and
            /// Type array must stay identical to it.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountNetworkConfigurationsApi.GetIfUserHasPriorityInternetEnabled(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetIfUserHasPriorityInternetEnabled", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Mirrors the public GetUsernameAvailability, packing the query DTO before the token.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountNetworkConfigurationsApi.GetUsernameAvailability(GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.GetUsernameAvailabilityQueryDto getUsernameAvailabilityQueryDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { getUsernameAvailabilityQueryDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUsernameAvailability", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.GetUsernameAvailabilityQueryDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Mirrors the public CreateAccountNetworkConfiguration; the request DTO comes first,
            /// then the token.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountNetworkConfigurationsApi.CreateAccountNetworkConfiguration(GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkConfigurationRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateAccountNetworkConfiguration", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.CreateNetworkConfigurationRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Mirrors the public UpdateAccountNetworkConfiguration, with the update DTO type as
            /// the first Type entry.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountNetworkConfigurationsApi.UpdateAccountNetworkConfiguration(GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkConfigurationRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateAccountNetworkConfiguration", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice.UpdateNetworkConfigurationRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <summary>
        /// Same layout as the network configuration class: one client, one builder, public methods
        /// followed by explicit interface implementations with matching bodies.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIAgreementsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IAgreementsApi
        {
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Stores the client and builder without checks; every method below depends on both
            /// being set.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIAgreementsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;

            }

            /// <summary>
            /// Five values map to five types in order. A null fromDate or toDate is stored as null
            /// in the array, while the Type entries stay DateTime?, so the lookup still matches;
            /// for example, fromDate null and toDate set still selects this overload.
            /// </summary>
            public Task<HttpResponseMessage> GetProductAndServiceSummary(bool includeServiceCategory, bool isActive, DateTime? fromDate, DateTime? toDate, CancellationToken cancellationToken)
            {
                var arguments = new object[] { includeServiceCategory, isActive, fromDate, toDate, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductAndServiceSummary", new Type[] { typeof(bool), typeof(bool), typeof(DateTime?), typeof(DateTime?), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// isTerminable is a nullable bool, so the third slot may hold null; locationId and
            /// productTypeId are boxed ints in the first two slots.
            /// </summary>
            public Task<HttpResponseMessage> GetProductDetails(int locationId, int productTypeId, bool? isTerminable, CancellationToken cancellationToken)
            {
                var arguments = new object[] { locationId, productTypeId, isTerminable, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductDetails", new Type[] { typeof(int), typeof(int), typeof(bool?), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The paged variant takes one request DTO instead of separate values; any paging
            /// fields travel inside that DTO, mapped by the interface attributes.
            /// </summary>
            public Task<HttpResponseMessage> GetProductDetailsPaged(GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDetailsRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductDetailsPaged", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDetailsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// No CancellationToken parameter, so a termination request started here cannot be
            /// cancelled by the caller. The product sequence is passed whole as one argument.
            /// </summary>
            public Task<HttpResponseMessage> TerminateAgreements(IEnumerable<GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDto> products)
            {
                var arguments = new object[] { products };
                var func = requestBuilder.BuildRestResultFuncForMethod("TerminateAgreements", new Type[] { typeof(IEnumerable<GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDto>) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Also takes no token; the confirmation DTO is the only argument, so the array and the
            /// Type array each have one entry.
            /// </summary>
            public Task<HttpResponseMessage> ConfirmAgreementsTermination(GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.AgreementTerminationConfirmationRequestDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ConfirmAgreementsTermination", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.AgreementTerminationConfirmationRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit counterpart of the public GetProductAndServiceSummary; the five-entry Type
            /// array must stay in step with it and with the interface.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAgreementsApi.GetProductAndServiceSummary(bool includeServiceCategory, bool isActive, DateTime? fromDate, DateTime? toDate, CancellationToken cancellationToken)
            {
                var arguments = new object[] { includeServiceCategory, isActive, fromDate, toDate, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductAndServiceSummary", new Type[] { typeof(bool), typeof(bool), typeof(DateTime?), typeof(DateTime?), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Explicit counterpart of the public GetProductDetails, with the same nullable third
            /// argument.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAgreementsApi.GetProductDetails(int locationId, int productTypeId, bool? isTerminable, CancellationToken cancellationToken)
            {
                var arguments = new object[] { locationId, productTypeId, isTerminable, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductDetails", new Type[] { typeof(int), typeof(int), typeof(bool?), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Explicit counterpart of the public GetProductDetailsPaged.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAgreementsApi.GetProductDetailsPaged(GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDetailsRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductDetailsPaged", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDetailsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Explicit counterpart of the public TerminateAgreements, likewise without a token.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAgreementsApi.TerminateAgreements(IEnumerable<GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDto> products)
            {
                var arguments = new object[] { products };
                var func = requestBuilder.BuildRestResultFuncForMethod("TerminateAgreements", new Type[] { typeof(IEnumerable<GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.ProductDto>) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Explicit counterpart of the public ConfirmAgreementsTermination, likewise without a
            /// token.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAgreementsApi.ConfirmAgreementsTermination(GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.AgreementTerminationConfirmationRequestDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ConfirmAgreementsTermination", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices.AgreementTerminationConfirmationRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <summary>
        /// Benefits client laid out like the other classes, with three public methods and three
        /// explicit interface implementations that build the same requests.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIBenefitsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IBenefitsApi
        {
            /// <summary>
            /// Shared by all requests from this instance.
            /// </summary>
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Takes the client and builder as given; neither is checked here.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIBenefitsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;

            }

            /// <summary>
            /// The country code is passed through unchanged; no length or case check is done here,
            /// so any string, including null, reaches the request function.
            /// </summary>
            public Task<HttpResponseMessage> GetPartnerOffers(string countryThreeLetterCode, CancellationToken cancellationToken)
            {
                var arguments = new object[] { countryThreeLetterCode, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPartnerOffers", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Only a token is passed, so the request carries no caller-supplied values beyond what
            /// the interface method declares in its route.
            /// </summary>
            public Task<HttpResponseMessage> GetFreeVisits(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFreeVisits", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Same shape as GetFreeVisits, told apart from it only by the method name string.
            /// </summary>
            public Task<HttpResponseMessage> GetInternetAccessEntitlement(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInternetAccessEntitlement", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit counterpart of the public GetPartnerOffers; the string comes first, then
            /// the token.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBenefitsApi.GetPartnerOffers(string countryThreeLetterCode, CancellationToken cancellationToken)
            {
                var arguments = new object[] { countryThreeLetterCode, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPartnerOffers", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Explicit counterpart of the public GetFreeVisits.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBenefitsApi.GetFreeVisits(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFreeVisits", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Explicit counterpart of the public GetInternetAccessEntitlement.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IBenefitsApi.GetInternetAccessEntitlement(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInternetAccessEntitlement", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class GalroNexPantheonApiPantheonApiServicesIBookingApi : GalroNex.Pantheon.Api.PantheonApi.Services.IBookingApi
        {
            /// <summary>
            /// Reads this client on every booking request.
            /// </summary>
            public HttpClient Client { get; }
            /// <summary>
            /// Source of the per-method request functions for the booking calls.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Stores both dependencies unchecked; a null builder surfaces only when a method is
            /// first called.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIBookingApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;

            }

            /// <summary>
            /// The summary request DTO is passed as one argument; how its fields map onto the
            /// request is set on the interface method.
            /// </summary>
            public Task<HttpResponseMessage> GetBookingSummary(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingSummaryRequestDto requestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { requestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingSummary", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingSummaryRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The upcoming, all and past short-stay methods share the BookingRequestDto parameter
            /// type. Their Type arrays are therefore identical, and the method name string alone
            /// decides which route is called.
            /// </summary>
            public Task<HttpResponseMessage> GetUpcomingShortStayBookings(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetUpcomingShortStayBookings", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Same DTO and token as GetUpcomingShortStayBookings; only the name differs.
            /// </summary>
            public Task<HttpResponseMessage> GetShortStayBookings(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetShortStayBookings", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Same DTO and token as the other short-stay lookups; only the name differs.
            /// </summary>
            public Task<HttpResponseMessage> GetPastShortStayBookings(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPastShortStayBookings", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.BookingRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Although the name asks a yes or no question, the result is the raw response, so the
            /// caller must read the answer from its content.
            /// </summary>
            public Task<HttpResponseMessage> HasAnyLongTermBookings(int centreNumber, CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("HasAnyLongTermBookings", new Type[] { typeof(int), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The booking id is a string passed unchanged; an empty or null id is not rejected
            /// here.
            /// </summary>
            public Task<HttpResponseMessage> GetBookingDetails(string bookingId, CancellationToken cancellationToken)
            {
                var arguments = new object[] { bookingId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingDetails", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Same argument shape as GetBookingDetails, so the lookup depends only on the name
            /// string.
            /// </summary>
            public Task<HttpResponseMessage> GetBookingInvites(string bookingId, CancellationToken cancellationToken)
            {
                var arguments = new object[] { bookingId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingInvites", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// No CancellationToken here. The bookingId must stay first and the invite second in
            /// both arrays, because the request function binds them by position.
            /// </summary>
            public Task<HttpResponseMessage> MakeBookingInvites(string bookingId, GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.MeetingInviteDto invite)
            {
                var arguments = new object[] { bookingId, invite };
                var func = requestBuilder.BuildRestResultFuncForMethod("MakeBookingInvites", new Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.MeetingInviteDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
