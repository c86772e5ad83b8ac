/*
 * Implements the documents API interface by passing each call to Refit's request builder and
 * running the resulting request function on the held HttpClient. Each method packs its parameters
 * into an object array in declared order. It names the interface method and its parameter types so
 * the builder can select the request, then casts the result to Task<HttpResponseMessage>. Each
 * operation appears both as a public method and as an explicit interface implementation, and both
 * forms build identical requests.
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
        /// <summary>
        /// These attributes keep the class out of coverage, debugger stepping and editor
        /// completion. Preserve keeps it when unused code is stripped.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIDocumentsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IDocumentsApi
        {
            
            /// <summary>
            /// All requests run on this client, which is set once in the constructor.
            /// </summary>
            public HttpClient Client
            {
                get;
            }
            
            /// <summary>
            /// Produces the request function for a given method name and parameter-type list.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
                
            /// <summary>
            /// Stores the client and builder without null checks. A null builder fails on the first
            /// call.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIDocumentsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetDocuments(GalroNex.Pantheon.Api.PantheonApi.Dto.Documents.DocumentsRequestDto documentsRequest, string continuationToken, CancellationToken cancellationToken)
            {
                // The three values must stay in the order documentsRequest, continuationToken,
                // cancellationToken. The Type[] below lists the same three types in that order,
                // and values are bound by position.
                var arguments = new object[] { documentsRequest, continuationToken, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocuments", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Documents.DocumentsRequestDto),  typeof(string),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> DownloadDocument(string documentId)
            {
                // documentId is the only argument and no token is passed, so the caller cannot
                // cancel the download. The caller reads and owns the response content.
                var arguments = new object[] { documentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadDocument", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetDocumentFilters(CancellationToken cancellationToken)
            {
                // Only the token is passed, so the method name alone identifies the request.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocumentFilters", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDocumentsApi.GetDocuments(GalroNex.Pantheon.Api.PantheonApi.Dto.Documents.DocumentsRequestDto documentsRequest, string continuationToken, CancellationToken cancellationToken)
            {
                // This explicit form is used through IDocumentsApi. It repeats the public
                // GetDocuments steps, so edits must be made to both.
                var arguments = new object[] { documentsRequest, continuationToken, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocuments", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Documents.DocumentsRequestDto),  typeof(string),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDocumentsApi.DownloadDocument(string documentId)
            {
                // This is the interface-side DownloadDocument, identical to the public one.
                var arguments = new object[] { documentId };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadDocument", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDocumentsApi.GetDocumentFilters(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDocumentFilters", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }
    }
}
