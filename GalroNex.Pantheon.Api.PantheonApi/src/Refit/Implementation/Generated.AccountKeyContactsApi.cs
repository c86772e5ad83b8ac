/*
 * Implements key contact operations of the interface as a Refit client, using one pattern
 * throughout. The arguments go into an object array, a request delegate is looked up by method
 * name and parameter types, and that delegate is invoked on the stored HttpClient. Three public
 * methods are defined here. Only GetMyAccountKeyContacts also has an explicit interface
 * implementation, and interface callers run that explicit body for that operation.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using Refit;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;

namespace Refit.Implementation
{
    #pragma warning disable
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    static partial class Generated
    {
        	/// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class GalroNexPantheonApiPantheonApiServicesIAccountKeyContactsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IAccountKeyContactsApi
        {
            /// <summary>
            /// Builder shared by every method and assigned once in the constructor.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            public HttpClient Client { get; }

            /// <summary>
            /// Stores the client and builder unchecked; both are used on each call.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIAccountKeyContactsApi (HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetMyAccountKeyContacts (global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyAccountKeyContacts", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetKeyContacts (int centreNumber, global::System.Threading.CancellationToken cancellationToken)
            {
                // centreNumber is a non-nullable int, so it is always boxed with a value, and 0 is
                // sent like any other number.
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetKeyContacts", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateCentreKeyContacts (global::System.Collections.Generic.IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreKeyContactsUpdateRequestDto> requestBody)
            {
                // The collection is stored as a single entry and is not enumerated by this method.
                var arguments = new object[] { requestBody };
                // The type list names IEnumerable of the DTO, which is the declared parameter type
                // rather than the caller's concrete collection, so passing a List still matches.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCentreKeyContacts", new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreKeyContactsUpdateRequestDto>) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountKeyContactsApi.GetMyAccountKeyContacts (global::System.Threading.CancellationToken cancellationToken)
            {
                // Interface callers run this body instead of the public GetMyAccountKeyContacts,
                // so the two must be changed together.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyAccountKeyContacts", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
