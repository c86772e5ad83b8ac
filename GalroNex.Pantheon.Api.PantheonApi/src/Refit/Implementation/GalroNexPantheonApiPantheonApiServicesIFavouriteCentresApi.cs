/*
 * Implements the favourite-centres interface by handing each call to Refit's request builder and
 * running the returned request function on the held HttpClient. Each method boxes its parameters
 * into an object array in declared order. It names the method and its parameter types so the
 * builder can pick the request, then casts the result to Task<HttpResponseMessage>. Adding,
 * removing and listing favourites are independent requests; the class keeps no record of
 * favourites and no state between calls. Most operations appear as both a public method and an
 * explicit interface implementation, while GetFavouriteCentreIds has only the public form here.
 */
using System;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Threading;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.Net.Http;

namespace Refit.Implementation
{
    internal static partial class Generated
    {
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class GalroNexPantheonApiPantheonApiServicesIFavouriteCentresApi : GalroNex.Pantheon.Api.PantheonApi.Services.IFavouriteCentresApi
        {
            
            /// <summary>
            /// Every request runs on this client, which is set once in the constructor and never
            /// replaced.
            /// </summary>
            public HttpClient Client
            {
                get;
            }
            
            /// <summary>
            /// Maps a method name plus parameter types to the function that builds and sends the
            /// request.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
                
            /// <summary>
            /// Stores both dependencies as given. A null builder only fails at the first method
            /// call.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIFavouriteCentresApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> AddCentreToFavourites(int centreNumber)
            {
                // The int centre number is boxed into the array. No token is passed, so the caller
                // cannot cancel this request.
                var arguments = new object[] { centreNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCentreToFavourites", new Type[] { typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> RemoveCentreFromFavourites(int centreNumber)
            {
                // Same shape as AddCentreToFavourites. The method name alone tells the builder
                // this is the removal request.
                var arguments = new object[] { centreNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("RemoveCentreFromFavourites", new Type[] { typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetFavouriteCentres(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.FavouriteCentresRequestDto favouriteCentresRequestDto, CancellationToken cancellationToken)
            {
                // The request DTO comes first and the token second, matching the Type[] entries.
                var arguments = new object[] { favouriteCentresRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFavouriteCentres", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.FavouriteCentresRequestDto),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetFavouriteCentreIds(CancellationToken cancellationToken)
            {
                // Only the public form of GetFavouriteCentreIds exists in this class, so calls
                // through the interface and calls on the class both land here.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFavouriteCentreIds", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IFavouriteCentresApi.AddCentreToFavourites(int centreNumber)
            {
                // This explicit form is used through IFavouriteCentresApi. It repeats the public
                // method's steps, so both must change together.
                var arguments = new object[] { centreNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCentreToFavourites", new Type[] { typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IFavouriteCentresApi.RemoveCentreFromFavourites(int centreNumber)
            {
                // This is the interface-side RemoveCentreFromFavourites, identical in arguments
                // and Type[].
                var arguments = new object[] { centreNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("RemoveCentreFromFavourites", new Type[] { typeof(int) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IFavouriteCentresApi.GetFavouriteCentres(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.FavouriteCentresRequestDto favouriteCentresRequestDto, CancellationToken cancellationToken)
            {
                // This is the interface-side GetFavouriteCentres, with the DTO followed by the
                // token.
                var arguments = new object[] { favouriteCentresRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFavouriteCentres", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.FavouriteCentresRequestDto),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }
    }
}
