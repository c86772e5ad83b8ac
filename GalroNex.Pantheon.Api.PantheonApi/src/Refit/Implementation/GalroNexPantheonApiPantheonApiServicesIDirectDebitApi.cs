/*
 * Implements the direct-debit API interface by turning each call into an HTTP request through
 * Refit. Every method follows the same three steps. It packs its parameters into an object array
 * in declared order, and asks the shared IRequestBuilder for the request function matching the
 * method name and parameter types. It then runs that function against the held HttpClient and
 * casts the result to Task<HttpResponseMessage>. The class keeps no state beyond the client and
 * builder given to its constructor, so calls need no particular order and may overlap. Each
 * operation appears twice, as a public method and as an explicit interface implementation. Both
 * forms build the same request, and callers holding the interface reach the explicit form.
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
        /// The attributes keep this class out of coverage reports, debugger stepping and editor
        /// completion. Preserve marks it to be kept when unused code is stripped, since nothing
        /// refers to it by name.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIDirectDebitApi : GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi
        {
            
            /// <summary>
            /// This HttpClient carries every request. It is read-only and set once in the
            /// constructor. This class only hands it to the request functions, so base address,
            /// headers and handlers are whatever the caller configured.
            /// </summary>
            public HttpClient Client
            {
                get;
            }
            
            /// <summary>
            /// Turns an interface method name plus its parameter types into a function that builds
            /// and sends the request. Every method in this class depends on it.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
                
            /// <summary>
            /// Stores both dependencies exactly as given, without checks. A null builder only shows
            /// up as a NullReferenceException on the first method call.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIDirectDebitApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCentres(CancellationToken cancellationToken)
            {
                // The array holds only the token, so the request function receives one argument. A
                // Type[] containing just CancellationToken is what picks this GetCentres overload
                // over the one taking a country code.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new Type[] { typeof(CancellationToken) });
                // The request function returns object. The cast matches this method's return type
                // and would throw InvalidCastException if the builder produced anything other than
                // Task<HttpResponseMessage>. The caller owns the returned response message.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCentres(string countryIsoCode, CancellationToken cancellationToken)
            {
                // Argument order must mirror both the Type[] below and the interface signature,
                // because values are bound by position. Swapping countryIsoCode and the token here
                // would hand each value to the wrong parameter.
                var arguments = new object[] { countryIsoCode, cancellationToken };
                // This shares its name with the single-argument GetCentres. The two-entry Type[]
                // {string, CancellationToken} is the only thing telling the builder which overload
                // to use.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new Type[] { typeof(string),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetFields(int centreNumber, CancellationToken cancellationToken)
            {
                // centreNumber is boxed into the object array, and the builder treats it as an int
                // because of the matching Type[] entry.
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFields", new Type[] { typeof(int),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateMandateReference(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitReferenceRequestDto referenceRequest, CancellationToken cancellationToken)
            {
                // The request DTO goes first and the token second, matching the Type[] order. This
                // method does no serialization itself; the builder decides how referenceRequest is
                // written into the request.
                var arguments = new object[] { referenceRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateMandateReference", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitReferenceRequestDto),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateMandate(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto mandateRequest)
            {
                // No CancellationToken is passed, so the caller cannot cancel this request through
                // this method.
                var arguments = new object[] { mandateRequest };
                // Two CreateMandate overloads share a name. Type[] {DirectDebitMandateRequestDto}
                // selects this one, while {DirectDebitMandateMultipleRequestDto} selects the next.
                // A mismatch between the array entry and the parameter type would bind the wrong
                // request definition.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateMandate", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateMandate(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateMultipleRequestDto mandateRequest)
            {
                // Same steps as the single-mandate overload; only the DTO type in the array and in
                // the Type[] differs. That type alone routes the call to the multiple-mandate
                // request.
                var arguments = new object[] { mandateRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateMandate", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateMultipleRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GenerateInstructions(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto mandateRequest)
            {
                // This takes the same DTO type as the single CreateMandate, but a different method
                // name makes the builder produce a different request. No token is passed, so the
                // caller cannot cancel it.
                var arguments = new object[] { mandateRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GenerateInstructions", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UploadInstructions(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto mandateRequest, StreamPart file)
            {
                // file is Refit's StreamPart, a stream paired with a file name and content type
                // for one part of a multipart body. It must stay second, after mandateRequest, to
                // line up with the Type[].
                var arguments = new object[] { mandateRequest, file };
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadInstructions", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto),  typeof(StreamPart) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetGuarantee(int centreNumber, CancellationToken cancellationToken)
            {
                // Same shape as GetFields, an int centre number and a token. Only the method name
                // given to the builder separates the two requests.
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetGuarantee", new Type[] { typeof(int),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> DownloadSimpleTemplate(string countryIsoCode)
            {
                // The template comes back as a raw HttpResponseMessage, so reading its content is
                // left to the caller.
                var arguments = new object[] { countryIsoCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadSimpleTemplate", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UploadSimpleTemplate(int centreNumber, StreamPart file)
            {
                // The centre number is boxed first, and the StreamPart upload follows in second
                // position, matching the Type[] {int, StreamPart}.
                var arguments = new object[] { centreNumber, file };
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadSimpleTemplate", new Type[] { typeof(int),  typeof(StreamPart) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            
            /// <inheritdoc />
            public Task<HttpResponseMessage> ValidateMandatoryFields(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitValidationRequestDto directDebitValidationRequestDto)
            {
                // The single validation DTO is the only argument. No token is passed, so the
                // caller cannot cancel this request.
                var arguments = new object[] { directDebitValidationRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateMandatoryFields", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitValidationRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.GetCentres(CancellationToken cancellationToken)
            {
                // This explicit implementation is reached when calling through IDirectDebitApi. It
                // repeats the public GetCentres steps exactly, so any change to one form must be
                // copied to the other or the two call paths will diverge.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new Type[] { typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.GetCentres(string countryIsoCode, CancellationToken cancellationToken)
            {
                // This is the explicit form of the country-filtered GetCentres. The same two-entry
                // Type[] keeps it apart from the token-only overload.
                var arguments = new object[] { countryIsoCode, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new Type[] { typeof(string),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.GetFields(int centreNumber, CancellationToken cancellationToken)
            {
                // This is the interface-side twin of the public GetFields, and the argument order
                // and Type[] must match it.
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFields", new Type[] { typeof(int),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.CreateMandateReference(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitReferenceRequestDto referenceRequest, CancellationToken cancellationToken)
            {
                // This is the interface-side twin of the public CreateMandateReference, with the
                // DTO first and the token second.
                var arguments = new object[] { referenceRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateMandateReference", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitReferenceRequestDto),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.CreateMandate(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto mandateRequest)
            {
                // This is the interface-side CreateMandate for a single mandate. The DTO type in
                // the Type[] is the overload key here too.
                var arguments = new object[] { mandateRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateMandate", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.CreateMandate(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateMultipleRequestDto mandateRequest)
            {
                // This is the interface-side CreateMandate for multiple mandates, selected by the
                // multiple-request DTO type.
                var arguments = new object[] { mandateRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateMandate", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateMultipleRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.GenerateInstructions(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto mandateRequest)
            {
                var arguments = new object[] { mandateRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GenerateInstructions", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.UploadInstructions(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto mandateRequest, StreamPart file)
            {
                // This is the interface-side UploadInstructions, with the StreamPart again in
                // second position.
                var arguments = new object[] { mandateRequest, file };
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadInstructions", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitMandateRequestDto),  typeof(StreamPart) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.GetGuarantee(int centreNumber, CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetGuarantee", new Type[] { typeof(int),  typeof(CancellationToken) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.DownloadSimpleTemplate(string countryIsoCode)
            {
                var arguments = new object[] { countryIsoCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadSimpleTemplate", new Type[] { typeof(string) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.UploadSimpleTemplate(int centreNumber, StreamPart file)
            {
                // This is the interface-side UploadSimpleTemplate, with the int centre number
                // boxed before the StreamPart.
                var arguments = new object[] { centreNumber, file };
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadSimpleTemplate", new Type[] { typeof(int),  typeof(StreamPart) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IDirectDebitApi.ValidateMandatoryFields(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitValidationRequestDto directDebitValidationRequestDto)
            {
                // This is the interface-side ValidateMandatoryFields, with one DTO argument and no
                // token.
                var arguments = new object[] { directDebitValidationRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateMandatoryFields", new Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit.DirectDebitValidationRequestDto) });
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
        }
    }
}
