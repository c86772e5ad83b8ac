/*
 * Implements the retainer, service sale, service settings and static reference service interfaces
 * as thin Refit client classes that turn each interface call into an HTTP request. Every method
 * takes the same path: it packs its parameters into an object array, asks the shared
 * IRequestBuilder for the request function that matches the method's name and parameter types,
 * calls that function with the class's HttpClient, and casts the result to
 * Task<HttpResponseMessage>. Each class receives its HttpClient and request builder when it is
 * constructed and keeps both unchanged. Many operations appear twice, once as a public method and
 * once as an explicit interface implementation with an identical body.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

#nullable enable

namespace Refit.Implementation
{
    internal static partial class Generated
    {
        private partial class GalroNexPantheonApiPantheonApiServicesIRetainersApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi
        {
            /// <summary>
            /// Public copy of ValidateMandatoryFields, reachable only through the concrete class
            /// type; calls made through an IRetainersApi reference go to the explicit
            /// implementation further down, which does the same work.
            /// </summary>
            public Task<HttpResponseMessage> ValidateMandatoryFields(ValidationRequestDto directDebitValidationRequestDto)
            {
                // Position in this array must line up with the type array on the next line, so the
                // single DTO sits at index 0.
                var arguments = new object[] { directDebitValidationRequestDto };
                // The name and the Type array together pick the interface method whose Refit
                // attributes describe the request; if a parameter type in the interface changes,
                // this array must change with it or the lookup no longer matches.
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateMandatoryFields", new [] { typeof(ValidationRequestDto) });
                // Calling the function with Client builds and sends the request; the ! only
                // silences the nullable warning and adds no runtime null check, and the cast fails
                // if the function returns anything other than Task<HttpResponseMessage>.
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Refit treats a CancellationToken parameter as the call's cancellation signal rather
            /// than as request data, so cancelling the token aborts the pending request for this
            /// paging query.
            /// </summary>
            public Task<HttpResponseMessage> GetAvailableBankAccount(PagedRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableBankAccount", new [] { typeof(PagedRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// The array order id, cancellationToken has to match typeof(string),
            /// typeof(CancellationToken) in the lookup below.
            /// </summary>
            public Task<HttpResponseMessage> RemoveBankAccount(string id, CancellationToken cancellationToken)
            {
                var arguments = new object[] { id, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("RemoveBankAccount", new [] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Same pattern as the methods above: a request DTO plus a token, with the DTO placed
            /// first to match the type array.
            /// </summary>
            public Task<HttpResponseMessage> SubmitRetainerReturnRequest(RetainerReturnRequestDto retainerReturnRequestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { retainerReturnRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitRetainerReturnRequest", new [] { typeof(RetainerReturnRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Explicit implementation with no public twin in this class, so it is reached only
            /// through an IRetainersApi reference. The argument array holds just the token, so the
            /// request carries nothing from the caller beyond what the interface attributes fix.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.GetAccountDepositBalances(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountDepositBalances", new [] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// The parameter is declared as object, so the lookup uses typeof(object) rather than
            /// the runtime type of retainer; any instance passed in still matches this method, and
            /// how it is written into the request is left to Refit.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.CreateRetainer(object retainer)
            {
                var arguments = new object[] { retainer };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateRetainer", new [] { typeof(object) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Three strings followed by a token; because the three types are identical, swapping
            /// two entries in arguments would still match the lookup but send each value under the
            /// wrong parameter, so the order countryIsoCode, paymentOrigin, subIsoCode must follow
            /// the interface signature.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.GetRetainerConfiguration(string countryIsoCode, string paymentOrigin, string subIsoCode, CancellationToken cancellationToken)
            {
                var arguments = new object[] { countryIsoCode, paymentOrigin, subIsoCode, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRetainerConfiguration", new [] { typeof(string), typeof(string), typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Takes only a token, like GetAccountDepositBalances; the two are told apart solely by
            /// the method name string passed to the builder.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.HasAnyAccountDepositBalances(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("HasAnyAccountDepositBalances", new [] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Same body as the public ValidateMandatoryFields above; a change to one must be
            /// mirrored in the other, since interface callers and concrete-type callers reach
            /// different methods.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.ValidateMandatoryFields(ValidationRequestDto directDebitValidationRequestDto)
            {
                var arguments = new object[] { directDebitValidationRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateMandatoryFields", new [] { typeof(ValidationRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetAvailableBankAccount, with the same argument
            /// order and type array.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.GetAvailableBankAccount(PagedRequestDto request, CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableBankAccount", new [] { typeof(PagedRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public RemoveBankAccount; the id string stays at index
            /// 0.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.RemoveBankAccount(string id, CancellationToken cancellationToken)
            {
                var arguments = new object[] { id, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("RemoveBankAccount", new [] { typeof(string), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public SubmitRetainerReturnRequest.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi.SubmitRetainerReturnRequest(RetainerReturnRequestDto retainerReturnRequestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { retainerReturnRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitRetainerReturnRequest", new [] { typeof(RetainerReturnRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }
        }

        /// <summary>
        /// Refit client for IServiceSaleApi. DebuggerNonUserCode makes the debugger step over these
        /// bodies, Preserve keeps linkers from trimming the class, and ExcludeFromCodeCoverage and
        /// EditorBrowsable(Never) keep it out of coverage reports and IntelliSense.
        /// </summary>
        [DebuggerNonUserCode]
        [Preserve]
        [ExcludeFromCodeCoverage]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [Obfuscation(Exclude=true)]
        private class GalroNexPantheonApiPantheonApiServicesIServiceSaleApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSaleApi
        {
            /// <summary>
            /// The HttpClient handed to every request function; settings such as its base address
            /// come from whoever constructs this class.
            /// </summary>
            public HttpClient Client { get; }
            /// <summary>
            /// Resolves interface methods into request functions. The field is readonly and Client
            /// has only a getter, so both stay fixed for the life of the instance.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Stores both dependencies without checking them; a null requestBuilder is not
            /// rejected here and fails only at the first method call, with a
            /// NullReferenceException.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIServiceSaleApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Service details request DTO first, then the token, matching the two-entry type
            /// array.
            /// </summary>
            public Task<HttpResponseMessage> GetServiceDetails(ServiceDetailsRequestDto requestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { requestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetServiceDetails", new [] { typeof(ServiceDetailsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// The lookup uses the declared IEnumerable&lt;string&gt; type, so a list or an array
            /// of ids matches alike; the sequence itself is passed to Refit, which decides how it
            /// enters the request. No token is taken, so the caller cannot cancel this call.
            /// </summary>
            public Task<HttpResponseMessage> DeleteSale(IEnumerable<string> saleIds)
            {
                var arguments = new object[] { saleIds };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteSale", new [] { typeof(IEnumerable<string>) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }


            /// <summary>
            /// Both ints are boxed into the array; since they share a type, only their order,
            /// centreNumber then categoryId, ties each value to its parameter.
            /// </summary>
            public Task<HttpResponseMessage> DeleteAllServices(int centreNumber, int categoryId)
            {
                var arguments = new object[] { centreNumber, categoryId };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAllServices", new [] { typeof(int), typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetServiceDetails; keep the two bodies in step.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSaleApi.GetServiceDetails(ServiceDetailsRequestDto requestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { requestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetServiceDetails", new [] { typeof(ServiceDetailsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public DeleteSale.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSaleApi.DeleteSale(IEnumerable<string> saleIds)
            {
                var arguments = new object[] { saleIds };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteSale", new [] { typeof(IEnumerable<string>) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }


            /// <summary>
            /// Interface-facing twin of the public DeleteAllServices, with the same centreNumber,
            /// categoryId order.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSaleApi.DeleteAllServices(int centreNumber, int categoryId)
            {
                var arguments = new object[] { centreNumber, categoryId };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAllServices", new [] { typeof(int), typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }
        }

        /// <summary>
        /// Refit client for IServiceSettingsApi, carrying the same debugger, trimming, coverage and
        /// IntelliSense attributes as the service sale client.
        /// </summary>
        [DebuggerNonUserCode]
        [Preserve]
        [ExcludeFromCodeCoverage]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [Obfuscation(Exclude=true)]
        private class GalroNexPantheonApiPantheonApiServicesIServiceSettingsApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi
        {
            /// <summary>
            /// Client used by every settings request function.
            /// </summary>
            public HttpClient Client { get; }
            /// <summary>
            /// Request builder shared by all methods of this class for method lookup.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Same construction contract as the other clients: both values are stored as given,
            /// with no null checks.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIServiceSettingsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Parameterless apart from the token, so the request is fully described by the
            /// interface attributes.
            /// </summary>
            public Task<HttpResponseMessage> GetConfigurableServices(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetConfigurableServices", new [] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }


            /// <summary>
            /// centreNumber is boxed at index 0 and the token follows, matching typeof(int),
            /// typeof(CancellationToken).
            /// </summary>
            public Task<HttpResponseMessage> GetCcaConfigurations(int centreNumber, CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCcaConfigurations", new [] { typeof(int), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Takes the same DTO type as GetCallLogContacts; the two calls are told apart only by
            /// the method name string, so copying one body into the other without changing the name
            /// would send the wrong request.
            /// </summary>
            public Task<HttpResponseMessage> GetCallLogs(SearchCallLogsRequestDto searchCallLogsRequestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { searchCallLogsRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCallLogs", new [] { typeof(SearchCallLogsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Same argument layout as GetCallLogs, resolved under its own method name.
            /// </summary>
            public Task<HttpResponseMessage> GetCallLogContacts(SearchCallLogsRequestDto searchCallLogsRequestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { searchCallLogsRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCallLogContacts", new [] { typeof(SearchCallLogsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// The lookup uses the declared type CallLogsReportRequestDto, whatever the parameter
            /// is called; there is no token, so this report request cannot be cancelled by the
            /// caller.
            /// </summary>
            public Task<HttpResponseMessage> GetCallLogsReport(CallLogsReportRequestDto searchCallLogsRequestDto)
            {
                var arguments = new object[] { searchCallLogsRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCallLogsReport", new [] { typeof(CallLogsReportRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Single boxed int argument at index 0, looked up with typeof(int).
            /// </summary>
            public Task<HttpResponseMessage> GetCcaGreetings(int languageId)
            {
                var arguments = new object[] { languageId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCcaGreetings", new [] { typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// One request DTO and no token, placed at index 0 to match the type array.
            /// </summary>
            public Task<HttpResponseMessage> CreateSaleConfiguration(SaleConfigurationStatusRequestDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateSaleConfiguration", new [] { typeof(SaleConfigurationStatusRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// One configuration DTO and no token; the update is sent as the interface attributes
            /// describe.
            /// </summary>
            public Task<HttpResponseMessage> UpdateCcaConfiguration(CcaConfigurationDto ccaConfiguration)
            {
                var arguments = new object[] { ccaConfiguration };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCcaConfiguration", new [] { typeof(CcaConfigurationDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }



            /// <summary>
            /// Interface-facing twin of the public GetConfigurableServices.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.GetConfigurableServices(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetConfigurableServices", new [] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetCcaConfigurations, with the same int then
            /// token order.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.GetCcaConfigurations(int centreNumber, CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCcaConfigurations", new [] { typeof(int), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetCallLogs; the method name string is what
            /// separates it from GetCallLogContacts.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.GetCallLogs(SearchCallLogsRequestDto searchCallLogsRequestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { searchCallLogsRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCallLogs", new [] { typeof(SearchCallLogsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetCallLogContacts.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.GetCallLogContacts(SearchCallLogsRequestDto searchCallLogsRequestDto, CancellationToken cancellationToken)
            {
                var arguments = new object[] { searchCallLogsRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCallLogContacts", new [] { typeof(SearchCallLogsRequestDto), typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetCallLogsReport.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.GetCallLogsReport(CallLogsReportRequestDto searchCallLogsRequestDto)
            {
                var arguments = new object[] { searchCallLogsRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCallLogsReport", new [] { typeof(CallLogsReportRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetCcaGreetings.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.GetCcaGreetings(int languageId)
            {
                var arguments = new object[] { languageId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCcaGreetings", new [] { typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public CreateSaleConfiguration.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.CreateSaleConfiguration(SaleConfigurationStatusRequestDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateSaleConfiguration", new [] { typeof(SaleConfigurationStatusRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public UpdateCcaConfiguration; keep both bodies
            /// identical.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IServiceSettingsApi.UpdateCcaConfiguration(CcaConfigurationDto ccaConfiguration)
            {
                var arguments = new object[] { ccaConfiguration };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCcaConfiguration", new [] { typeof(CcaConfigurationDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }
        }

        [DebuggerNonUserCode]
        [Preserve]
        [ExcludeFromCodeCoverage]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [Obfuscation(Exclude=true)]
        private partial class GalroNexPantheonApiPantheonApiServicesIStaticReferencesApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IStaticReferencesApi
        {
            /// <summary>
            /// Client passed to every static reference request function.
            /// </summary>
            public HttpClient Client { get; }
            /// <summary>
            /// Request builder used to resolve each parameterless method by name and an empty type
            /// list.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Stores the client and builder as given, like the other clients.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIStaticReferencesApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Empty argument and type arrays: the lookup matches the overload with no parameters,
            /// and the request is fully fixed by the interface attributes.
            /// </summary>
            public Task<HttpResponseMessage> GetCustomerTypes()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerTypes", new Type[] { });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Same parameterless pattern as GetCustomerTypes, told apart only by its method name.
            /// </summary>
            public Task<HttpResponseMessage> GetProducts()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProducts", new Type[] { });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Public parameterless method with no explicit twin in this class; the lookup again
            /// relies on the name and an empty type list.
            /// </summary>
            public Task<HttpResponseMessage> GetCurrencies()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCurrencies", new Type[] { });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Same shape as GetCurrencies: no arguments and no token, so the caller cannot cancel
            /// this call.
            /// </summary>
            public Task<HttpResponseMessage> GetTimeZones()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTimeZones", new Type[] { });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetCustomerTypes, with the same empty arrays.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IStaticReferencesApi.GetCustomerTypes()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCustomerTypes", new Type[] { });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }

            /// <summary>
            /// Interface-facing twin of the public GetProducts; a change to one body must be
            /// mirrored in the other.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IStaticReferencesApi.GetProducts()
            {
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProducts", new Type[] { });
                return (Task<HttpResponseMessage>)func(Client, arguments)!;
            }
        }
    }
}
