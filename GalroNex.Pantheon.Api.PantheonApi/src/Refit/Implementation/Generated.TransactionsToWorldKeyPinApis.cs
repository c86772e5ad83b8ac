/*
 * Implements seven service interfaces with one private class each, turning every method call into
 * a Refit request. Each method packs its arguments into an object array and asks the request
 * builder for a delegate chosen by method name and parameter types. It then runs that delegate
 * with the class's HttpClient and casts the returned object to its declared Task type. Where a
 * constructor is shown, it sets the HttpClient and request builder once for the instance's
 * lifetime. Many methods exist twice, as a public method and as an explicit interface
 * implementation with an identical body, and calls through the interface reach the explicit one.
 * Warning 1591 is off for the whole file.
 */
#pragma warning disable 1591

namespace Refit.Implementation
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Reflection;
    using System.Threading.Tasks;
    using Refit;
    using RefitInternalGenerated;

    internal static partial class Generated
    {
        private partial class GalroNexPantheonApiPantheonApiServicesITransactionsApi : GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi
        {
            /// <summary>
            /// The request builder finds the interface method named PayInvoices whose parameters
            /// are exactly PayInvoicesRequestDto then CancellationToken, so the Type array must
            /// list the declared types in declared order. This public method has the same signature
            /// as the explicit ITransactionsApi.PayInvoices further down. Calls through the
            /// interface therefore run that one, and this one is reached only through the concrete
            /// class.
            /// </summary>
            public Task<HttpResponseMessage> PayInvoices(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayInvoicesRequestDto paymentResponse, System.Threading.CancellationToken cancellationToken)
            {
                // Values are matched to the interface method's parameters by index, so this array
                // and the Type array on the next line must stay in the same order, entry for
                // entry.
                var arguments = new object[] { paymentResponse, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("PayInvoices", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayInvoicesRequestDto), typeof(System.Threading.CancellationToken) } );
                // The delegate returns object, so this cast is where a mismatch between the
                // delegate's task type and Task<HttpResponseMessage> would show, as an
                // InvalidCastException.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// The int id is boxed into the object array, and the single typeof(int) entry selects
            /// the CancelPayInvoices overload that takes one int.
            /// </summary>
            public Task<HttpResponseMessage> CancelPayInvoices(int paymentRequestId)
            {
                var arguments = new object[] { paymentRequestId };
                var func = requestBuilder.BuildRestResultFuncForMethod("CancelPayInvoices", new Type[] { typeof(int) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Empty argument and Type arrays select the parameterless method, and no
            /// CancellationToken is passed, so the caller has no token to cancel this request with.
            /// </summary>
            public Task<HttpResponseMessage> GetOutstandingInvoice()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOutstandingInvoice", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Same shape as CancelPayInvoices, differing only in the name string, which must match
            /// the interface member exactly. For id 42 the array is {42} and the types are {int}.
            /// </summary>
            public Task<HttpResponseMessage> GetTransactionDetails(int paymentRequestId)
            {
                var arguments = new object[] { paymentRequestId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTransactionDetails", new Type[] { typeof(int) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit implementation with no public twin in this class, so an ITransactionsApi
            /// reference is the only way to reach GetTransactions.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.GetTransactions(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto request, System.Threading.CancellationToken cancellationToken)
            {
                // The request DTO goes into the array as the same reference, with no null check
                // made here.
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTransactions", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto), typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Takes the same TransactionsRequestDto and token types as GetTransactions, so the
            /// name string is all that separates the two lookups. A copied body left with the old
            /// name would build the GetTransactions request instead.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.GetCentreTransactionSummary(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto request, System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { request, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreTransactionSummary", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.TransactionsRequestDto), typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// The token is the only argument, at index 0 in both arrays. It carries no data for
            /// the request and only lets the caller cancel the HTTP call.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.GetTransactionCountryCodes(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTransactionCountryCodes", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// countryIsoCode is not checked here; a null or empty string is placed in the array
            /// unchanged, ahead of the token.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.GetMySummaryTransactions(string countryIsoCode, System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { countryIsoCode, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMySummaryTransactions", new Type[] { typeof(string), typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// The Type entry is the declared IEnumerable&lt;string&gt;, not the runtime type of
            /// invoiceNumbers. A List&lt;string&gt; or string[] from the caller therefore still
            /// matches the lookup, while the array keeps the runtime object.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.GetInvoicesById(System.Collections.Generic.IEnumerable<string> invoiceNumbers, System.Threading.CancellationToken cancellationToken)
            {
                // The sequence is stored in the array without being enumerated by this method.
                var arguments = new object[] { invoiceNumbers, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvoicesById", new Type[] { typeof(System.Collections.Generic.IEnumerable<string>), typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Interface calls to PayInvoices land here rather than on the public method above. The
            /// two bodies are identical, so a change to one must be copied to the other to keep
            /// both paths sending the same request.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.PayInvoices(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayInvoicesRequestDto paymentResponse, System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { paymentResponse, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("PayInvoices", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayInvoicesRequestDto), typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit counterpart of the public CancelPayInvoices, reached through
            /// ITransactionsApi, with the same boxed int and single-int Type lookup.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.CancelPayInvoices(int paymentRequestId)
            {
                var arguments = new object[] { paymentRequestId };
                var func = requestBuilder.BuildRestResultFuncForMethod("CancelPayInvoices", new Type[] { typeof(int) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit counterpart of GetOutstandingInvoice; like the public one, it passes empty
            /// arrays and no token.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.GetOutstandingInvoice()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOutstandingInvoice", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit counterpart of GetTransactionDetails, where the boxed paymentRequestId is
            /// the only argument.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ITransactionsApi.GetTransactionDetails(int paymentRequestId)
            {
                var arguments = new object[] { paymentRequestId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTransactionDetails", new Type[] { typeof(int) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesITranslationApi : GalroNex.Pantheon.Api.PantheonApi.Services.ITranslationApi
        {
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesITranslationApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Client has no setter and requestBuilder is readonly, so each instance keeps the
                // HttpClient and request builder given here for all its calls, including that
                // client's base address and headers.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Turns a method name plus parameter types into the delegate that builds and sends the
            /// request, and every method of this class goes through it.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            
            /// <summary>
            /// Returns an ApiResponse wrapping a string-to-string dictionary instead of a raw
            /// HttpResponseMessage, so the cast target differs from the other services. The two
            /// strings are told apart only by position: for tag "home" and language "en" the array
            /// is {"home", "en", token}, and swapping them would still compile.
            /// </summary>
            public Task<ApiResponse<System.Collections.Generic.Dictionary<string,string>>> GetTranslations(string translationTag, string language, System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { translationTag, language, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTranslations", new Type[] { typeof(string), typeof(string), typeof(System.Threading.CancellationToken) } );
                // The cast type must track the interface's declared return type exactly, because a
                // delegate built for another type makes this cast throw.
                return (Task<ApiResponse<System.Collections.Generic.Dictionary<string,string>>>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin of GetTranslations above, and the one that calls through
            /// ITranslationApi reach.
            /// </summary>
            Task<ApiResponse<System.Collections.Generic.Dictionary<string,string>>> GalroNex.Pantheon.Api.PantheonApi.Services.ITranslationApi.GetTranslations(string translationTag, string language, System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { translationTag, language, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTranslations", new Type[] { typeof(string), typeof(string), typeof(System.Threading.CancellationToken) } );
                return (Task<ApiResponse<System.Collections.Generic.Dictionary<string,string>>>)func(Client, arguments);
            }
            
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIUiConfigurationApi : GalroNex.Pantheon.Api.PantheonApi.Services.IUiConfigurationApi
        {
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIUiConfigurationApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Both values are set once and never replaced, because Client has no setter and
                // the field is readonly.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            
            /// <summary>
            /// The empty arrays select the parameterless GetSharedConfiguration, and the caller has
            /// no token to cancel it with.
            /// </summary>
            public Task<HttpResponseMessage> GetSharedConfiguration()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSharedConfiguration", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Unlike GetSharedConfiguration, this takes a CancellationToken, which needs its own
            /// Type entry for the lookup to find this overload.
            /// </summary>
            public Task<HttpResponseMessage> GetDeepLinkRoutes(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDeepLinkRoutes", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin of GetSharedConfiguration, used by calls through IUiConfigurationApi.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IUiConfigurationApi.GetSharedConfiguration()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSharedConfiguration", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin of GetDeepLinkRoutes; the token goes at index 0, as in the public
            /// method.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IUiConfigurationApi.GetDeepLinkRoutes(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDeepLinkRoutes", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIVirtualOfficesApi : GalroNex.Pantheon.Api.PantheonApi.Services.IVirtualOfficesApi
        {
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIVirtualOfficesApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Client and requestBuilder stay fixed for this instance, so every virtual offices
                // call uses the same HttpClient.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            
            /// <summary>
            /// Entitlements and usage take the same single CancellationToken, so only the name
            /// string picks which interface method the delegate is built for.
            /// </summary>
            public Task<HttpResponseMessage> GetVirtualOfficesEntitlements(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetVirtualOfficesEntitlements", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Same Type array as GetVirtualOfficesEntitlements, so renaming either interface
            /// method without changing its string here would stop the lookup from finding it.
            /// </summary>
            public Task<HttpResponseMessage> GetVirtualOfficesUsage(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetVirtualOfficesUsage", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin reached through IVirtualOfficesApi, with a body identical to the
            /// public GetVirtualOfficesEntitlements.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IVirtualOfficesApi.GetVirtualOfficesEntitlements(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetVirtualOfficesEntitlements", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin of GetVirtualOfficesUsage, passing the caller's token unchanged.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IVirtualOfficesApi.GetVirtualOfficesUsage(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetVirtualOfficesUsage", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIWorkspacesApi : GalroNex.Pantheon.Api.PantheonApi.Services.IWorkspacesApi
        {
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIWorkspacesApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The workspaces class stores the same two collaborators as the other services and
                // never replaces them.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            
            /// <summary>
            /// GetWorkspaceTypes takes no arguments and no token, so both arrays are empty.
            /// </summary>
            public Task<HttpResponseMessage> GetWorkspaceTypes()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetWorkspaceTypes", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin reached through IWorkspacesApi; it builds the same delegate as the
            /// public GetWorkspaceTypes.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IWorkspacesApi.GetWorkspaceTypes()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetWorkspaceTypes", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIWorkspacesDiscountsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IWorkspacesDiscountsApi
        {
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIWorkspacesDiscountsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            
            /// <summary>
            /// The one boxed productTypeId selects the single-int
            /// GetGenericResponseForTimeSlotsDiscounts, and no token is passed.
            /// </summary>
            public Task<HttpResponseMessage> GetGenericResponseForTimeSlotsDiscounts(int productTypeId)
            {
                var arguments = new object[] { productTypeId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetGenericResponseForTimeSlotsDiscounts", new Type[] { typeof(int) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Three positional values go out in declared order: location 12, product type 3 and a
            /// weekday give {12, 3, weekDay}. Both ints share the type int, so swapping the first
            /// two array entries would still match the lookup but send 3 as the location.
            /// </summary>
            public Task<HttpResponseMessage> GetLocationTimeSlotsDiscounts(int locationNumber, int productTypeId, GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts.WeekDayTypeDto weekDay)
            {
                var arguments = new object[] { locationNumber, productTypeId, weekDay };
                // The last entry must name the declared WeekDayTypeDto type for the
                // three-parameter lookup to match.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLocationTimeSlotsDiscounts", new Type[] { typeof(int), typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts.WeekDayTypeDto) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin of GetGenericResponseForTimeSlotsDiscounts, used by
            /// IWorkspacesDiscountsApi callers.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IWorkspacesDiscountsApi.GetGenericResponseForTimeSlotsDiscounts(int productTypeId)
            {
                var arguments = new object[] { productTypeId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetGenericResponseForTimeSlotsDiscounts", new Type[] { typeof(int) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin of GetLocationTimeSlotsDiscounts. Its argument order must stay
            /// identical to the public method's, or the two paths would send different requests for
            /// the same call.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IWorkspacesDiscountsApi.GetLocationTimeSlotsDiscounts(int locationNumber, int productTypeId, GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts.WeekDayTypeDto weekDay)
            {
                var arguments = new object[] { locationNumber, productTypeId, weekDay };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLocationTimeSlotsDiscounts", new Type[] { typeof(int), typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts.WeekDayTypeDto) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }

        /// <inheritdoc />
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [Preserve]
        [System.Reflection.Obfuscation(Exclude=true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIWorldKeyPinApi : GalroNex.Pantheon.Api.PantheonApi.Services.IWorldKeyPinApi
        {
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIWorldKeyPinApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Client and requestBuilder are fixed here for all printer PIN calls on this
                // instance.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            
            /// <summary>
            /// GetPrinterPin takes a CancellationToken while GeneratePrinterPin below takes none,
            /// so their Type arrays differ in length as well as in name.
            /// </summary>
            public Task<HttpResponseMessage> GetPrinterPin(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPrinterPin", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// No token is accepted, so once started this request runs until the HttpClient
            /// finishes or its timeout ends it.
            /// </summary>
            public Task<HttpResponseMessage> GeneratePrinterPin()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GeneratePrinterPin", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin reached through IWorldKeyPinApi, passing the token at index 0.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IWorldKeyPinApi.GetPrinterPin(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPrinterPin", new Type[] { typeof(System.Threading.CancellationToken) } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }


            /// <summary>
            /// Explicit twin of GeneratePrinterPin; like the public method, it sends empty arrays
            /// and no token.
            /// </summary>
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IWorldKeyPinApi.GeneratePrinterPin()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GeneratePrinterPin", new Type[] {  } );
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }
    }
}
#pragma warning restore 1591
