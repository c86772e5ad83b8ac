/*
 * Implements three ICountriesApi operations as explicit interface methods, so they can only be
 * called through the interface. Each one boxes its parameters into an object array, and asks the
 * class's requestBuilder for the request function matching the method name and parameter types. It
 * then runs that function on the class's Client and casts the result to Task<HttpResponseMessage>.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.Net.Http;
using Refit;

namespace Refit.Implementation
{
    internal static partial class Generated
    {
        private partial class GalroNexPantheonApiPantheonApiServicesICountriesApi : GalroNex.Pantheon.Api.PantheonApi.Services.ICountriesApi
        {
            /// <inheritdoc />
            Task<System.Net.Http.HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ICountriesApi.GetFiscalStatus(string countryIsoCode)
            {
                // The country code is the only argument and no token is passed, so the caller
                // cannot cancel this request.
                var arguments = new object[] { countryIsoCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFiscalStatus", new Type[] { typeof(string) });
                return (Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }


            /// <inheritdoc />
            Task<System.Net.Http.HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ICountriesApi.GetCountryFromIp(CancellationToken cancellationToken)
            {
                // Only the token is sent as an argument; the method name alone identifies the
                // request.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCountryFromIp", new Type[] { typeof(CancellationToken) });
                return (Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }


            /// <inheritdoc />
            Task<System.Net.Http.HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.ICountriesApi.GetFiscalStatusTypesConfiguration(string countryIsoCode, CancellationToken cancellationToken)
            {
                // The country code comes first and the token second. The Type[] must keep the same
                // order because values are bound by position.
                var arguments = new object[] { countryIsoCode, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFiscalStatusTypesConfiguration", new Type[] { typeof(string), typeof(CancellationToken) });
                return (Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

        }
    }
}
