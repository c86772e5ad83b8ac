/*
 * Implements the access card interface as a Refit client. GetAvailability and GetAccessCard take
 * only a cancellation token, while ActivateAccessCard and DeactivateAccessCard each take one
 * AccessCardDto. Each call builds an argument array, gets a request delegate from the builder
 * keyed by interface method name and parameter types, and runs it with the stored HttpClient,
 * returning the raw response task. Every operation exists both as a public method and as an
 * explicit IAccessCardApi implementation with the same body, so each pair must change together.
 */
#pragma warning disable
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard;
using GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard;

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
        class GalroNexPantheonApiPantheonApiServicesIAccessCardApi : GalroNex.Pantheon.Api.PantheonApi.Services.IAccessCardApi
        {
            /// <summary>
            /// Builder that resolves each method name and type list into a request delegate; shared
            /// by all eight methods.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            public HttpClient Client { get; }

            /// <summary>
            /// Both dependencies are stored as given; nothing is validated here.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIAccessCardApi (HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            
            
            /// <summary>
            /// The token is the only argument, and Refit uses it to cancel the send rather than
            /// placing it in the request.
            /// </summary>
            public Task<HttpResponseMessage> GetAvailability (global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                // The token-only type list is the same as GetAccessCard's, so the name string is
                // what separates the two requests.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailability", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            
            
            public Task<HttpResponseMessage> GetAccessCard (global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccessCard", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            
            
            /// <summary>
            /// Activate and Deactivate have identical parameter lists, so the name string is the
            /// only thing that selects which endpoint is called.
            /// </summary>
            public Task<HttpResponseMessage> ActivateAccessCard (global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ActivateAccessCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            
            
            /// <summary>
            /// There is no cancellation token here, so this request runs until the HttpClient
            /// completes it or its timeout ends it.
            /// </summary>
            public Task<HttpResponseMessage> DeactivateAccessCard (global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeactivateAccessCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            
            
            /// <summary>
            /// Interface callers reach this GetAvailability, not the public one above, so the two
            /// bodies must stay alike.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccessCardApi.GetAvailability (global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailability", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            
            
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccessCardApi.GetAccessCard (global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccessCard", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            
            
            /// <summary>
            /// The explicit ActivateAccessCard passes the DTO as its single entry, the same as the
            /// public version.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccessCardApi.ActivateAccessCard (global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ActivateAccessCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            
            
            /// <summary>
            /// The explicit DeactivateAccessCard uses the same name and type list as the public
            /// method above; changing either one alone would make the two paths send different
            /// requests.
            /// </summary>
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccessCardApi.DeactivateAccessCard (global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeactivateAccessCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard.AccessCardDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
