/*
 * Implements the countries client interface by sending each call through a request builder and an
 * HttpClient supplied at construction. Each method boxes its arguments in parameter order, looks
 * up the request function by method name and parameter types, invokes it with Client, and returns
 * the resulting Task<HttpResponseMessage> without reading it.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using System.ComponentModel;


#pragma warning disable
namespace Refit.Implementation
{
    partial class Generated
    {
    /// <summary>
    /// Retrieves the latest version of the list of countries with country ISO codes.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    
    partial class GalroNexPantheonApiPantheonApiServicesICountriesApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.ICountriesApi
    {
        /// <inheritdoc />
        public HttpClient Client { get; }
        /// <summary>
        /// Set once in the constructor and never reassigned, so every method in this class shares
        /// the same builder and the same Client.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
    
        /// <inheritdoc />
        public GalroNexPantheonApiPantheonApiServicesICountriesApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // The constructor only stores the two collaborators; no request is made until a method
            // is called.
            Client = client;
            this.requestBuilder = requestBuilder;
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICountriesApi.GetCountries(CancellationToken cancellationToken)
        {
            // Only the token is passed, so GetCountries sends no caller-supplied values.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCountries", new Type[] { typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetCountries(CancellationToken cancellationToken)
        {
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCountries", new Type[] { typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICountriesApi.GetStates(string countryIsoCode, CancellationToken cancellationToken)
        {
            // For GetStates("US", token) the array is ["US", token] against [string,
            // CancellationToken]; the code is forwarded without any format check.
            var arguments = new object[] { countryIsoCode, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetStates", new Type[] { typeof(string), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetStates(string countryIsoCode, CancellationToken cancellationToken)
        {
            var arguments = new object[] { countryIsoCode, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetStates", new Type[] { typeof(string), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetFiscalStatus(string countryIsoCode)
        {
            // This method exists only in its public form and takes no CancellationToken, so its
            // request cannot be cancelled through this call.
            var arguments = new object[] { countryIsoCode };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetFiscalStatus", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetCountryFromIp(CancellationToken cancellationToken)
        {
            // The country is not passed in; the request carries only the token.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCountryFromIp", new Type[] { typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetFiscalStatusTypesConfiguration(string countryIsoCode, CancellationToken cancellationToken)
        {
            // Same argument shape as GetStates, so the name string alone selects this method's
            // request description.
            var arguments = new object[] { countryIsoCode, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetFiscalStatusTypesConfiguration", new Type[] { typeof(string), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    }
    }
}
#pragma warning restore
