/*
 * Implements the account financials interface as a Refit client with two operations,
 * GetFiscalStatus and ValidateTaxNumber. Each one packs its arguments, fetches a request delegate
 * from the builder by interface method name and parameter types, and runs it on the stored
 * HttpClient. Both appear as public methods and as explicit interface implementations with
 * identical bodies; interface callers run the explicit pair. Results are raw HttpResponseMessage
 * tasks.
 */
#pragma warning disable
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;
using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

namespace Refit.Implementation
{
    #pragma warning disable
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    static partial class Generated
    {
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        /// <inheritdoc />
        class GalroNexPantheonApiPantheonApiServicesIAccountFinancialsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IAccountFinancialsApi
        {
            /// <summary>
            /// Shared by all four methods and set only in the constructor.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            public HttpClient Client { get; }

            /// <summary>
            /// Assigns without checks; the same HttpClient instance serves every call.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIAccountFinancialsApi (HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetFiscalStatus (string accountId, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { accountId, cancellationToken };
                // The accountId and token types identify the method; null is passed because no
                // generic type arguments are needed.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFiscalStatus", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> ValidateTaxNumber (string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus.TaxNumberValidationRequestDto request)
            {
                // token is an ordinary string, unlike a CancellationToken, so it goes into the
                // request as the interface declaration directs. The DTO follows in the second
                // position, matching the type list.
                var arguments = new object[] { token, request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateTaxNumber", new global::System.Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus.TaxNumberValidationRequestDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountFinancialsApi.GetFiscalStatus (string accountId, global::System.Threading.CancellationToken cancellationToken)
            {
                // Callers holding an IAccountFinancialsApi reach this body, so any edit to the
                // public GetFiscalStatus must be copied here.
                var arguments = new object[] { accountId, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFiscalStatus", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountFinancialsApi.ValidateTaxNumber (string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus.TaxNumberValidationRequestDto request)
            {
                // Explicit ValidateTaxNumber; its string-then-DTO order must match both the public
                // version and the interface.
                var arguments = new object[] { token, request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateTaxNumber", new global::System.Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus.TaxNumberValidationRequestDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
