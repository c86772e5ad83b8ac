/*
 * Turns calls on the products, profile, public invitation, QR code, referrals and registration
 * account service interfaces into HTTP requests through Refit. Every method packs its arguments
 * into an object array in declaration order and asks the shared IRequestBuilder for a request
 * function keyed by method name and exact parameter types. It then invokes that function with the
 * instance's HttpClient and casts the result to Task<HttpResponseMessage>. Each instance holds
 * only the client and builder passed to its constructor, so both must be supplied before any
 * method runs. Several classes implement each operation twice, as a public method and as an
 * explicit interface member, and the two bodies are identical.
 */
using System;
using System.Net.Http;

namespace Refit.Implementation
{
    static partial class Generated
    {
        partial class GalroNexPantheonApiPantheonApiServicesIProductsApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.IProductsApi
        {
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProductsApi.ConfirmUpgradePlan(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto productType, System.String amendId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Products.ConfirmAmendRequestDto request, System.Threading.CancellationToken cancellationToken)
            {
                // The array holds the call's values in the same order as the interface parameters,
                // because the builder's function binds them by position. Example: for this method,
                // index 0 is productType, 1 is amendId, 2 is request and 3 is the token; swapping
                // two entries would bind them to the wrong parameters.
                var arguments = new object[] { productType, amendId, request, cancellationToken };
                // The name together with the exact parameter type list picks out the IProductsApi
                // method whose attributes describe the request. The type list must match the
                // declared signature element for element, or no method matches. The returned
                // function takes a client and an argument array and starts the request.
                var func = requestBuilder.BuildRestResultFuncForMethod("ConfirmUpgradePlan", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto), typeof(System.String), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Products.ConfirmAmendRequestDto), typeof(System.Threading.CancellationToken) });
                // The function is typed to return object, so the cast restores the interface's
                // Task<HttpResponseMessage>. The task is returned without awaiting it, which
                // leaves the await and any reading of status or content to the caller.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProductsApi.GetBenefitsForProductVariant(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto productType, System.Int32[] productVariantIds, System.String countryIsoCode, System.Threading.CancellationToken cancellationToken)
            {
                // productVariantIds is stored as a single array element, not spread into the
                // object array. Example: variant ids 3 and 7 give a four-element array: product
                // type, the int[] {3, 7}, the country code and the token.
                var arguments = new object[] { productType, productVariantIds, countryIsoCode, cancellationToken };
                // The second type must be written as Int32[] so that it matches the array
                // parameter exactly; a plain Int32 here would describe a different signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBenefitsForProductVariant", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto), typeof(global::System.Int32[]), typeof(System.String), typeof(System.Threading.CancellationToken) });
                // Same dispatch as ConfirmUpgradePlan: the client and arguments go to the built
                // function, and its task is cast back.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProductsApi.GetProductsAvailability(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto productType, System.String countryIsoCode, System.Threading.CancellationToken cancellationToken)
            {
                // Three values in declaration order. The CancellationToken travels in the array
                // like any other argument, and the built function is what uses it to cancel the
                // request.
                var arguments = new object[] { productType, countryIsoCode, cancellationToken };
                // Only three types are listed because this operation has no body object, just the
                // product type, the country code and the token.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductsAvailability", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto), typeof(System.String), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProductsApi.GetFAQuestions(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto productType, System.Int32 centreNumber, System.Threading.CancellationToken cancellationToken)
            {
                // centreNumber is an Int32 and is boxed when it is stored in the object array. The
                // builder's function reads it back by position.
                var arguments = new object[] { productType, centreNumber, cancellationToken };
                // typeof(Int32) must match the parameter's value type exactly; listing a nullable
                // or long type would describe a different signature and fail the lookup.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFAQuestions", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ProductTypeDto), typeof(System.Int32), typeof(System.Threading.CancellationToken) });
                // The returned task completes with the raw HttpResponseMessage, so callers inspect
                // its status code and body themselves.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        /// <summary>
        /// Implements IProfileApi by forwarding each operation to Refit's request builder. The
        /// attributes hide the class from editor completion, debugger stepping and code coverage,
        /// and Refit.Preserve marks it to be kept when unused code is trimmed. Every member shares
        /// the one client and builder set in the constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::Refit.Preserve]
        class GalroNexPantheonApiPantheonApiServicesIProfileApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi
        {
            /// <summary>
            /// Holds the builder that has the IProfileApi method metadata. It is read-only after
            /// construction, and every method asks it for a request function on each call; this
            /// class does no caching of its own.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Every request goes through this HttpClient, so its base address, default headers and
            /// handlers decide where and how profile requests are sent. Example: with a base
            /// address set on the client, relative paths from the interface attributes are resolved
            /// against it.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// The constructor takes both collaborators and stores them with no checks. It must run
            /// before any call, because every method reads both fields.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIProfileApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Stored in the get-only auto-property, so the client cannot be swapped after
                // construction.
                Client = client;
                // this. is needed because the parameter has the same name as the field and would
                // otherwise shadow it.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetMyCurrentContext()
            {
                // The operation takes no parameters, so the argument array is empty. Its length
                // must still match the empty type array at the next step.
                var arguments = new object[] { };
                // An empty type array selects the parameterless GetMyCurrentContext overload by
                // name.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyCurrentContext", new global::System.Type[] {  });
                // This signature has no CancellationToken, so a caller cannot cancel this request
                // through this method.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCentres()
            {
                var arguments = new object[] { };
                // Same empty-argument pattern as GetMyCurrentContext; only the method name passed
                // to the builder differs.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new global::System.Type[] {  });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetMyProfile(System.Threading.CancellationToken cancellationToken)
            {
                // The single element is the token. It gives the built function a way to cancel the
                // request, and it is not sent as data.
                var arguments = new object[] { cancellationToken };
                // One-element type list matching the single CancellationToken parameter.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyProfile", new global::System.Type [] { typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ChangePassword(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangePasswordRequestDto request)
            {
                // The request DTO is the only argument. Whether it is sent as the body or as query
                // values depends on the attributes on the interface method.
                var arguments = new object[] { request };
                // The type list names ChangePasswordRequestDto exactly, which ties this lookup to
                // the ChangePassword signature taking that DTO.
                var func = requestBuilder.BuildRestResultFuncForMethod("ChangePassword", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangePasswordRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ChangeEmail(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeEmailRequestDto request)
            {
                // One DTO argument and no token, so this email-change call cannot be cancelled by
                // the caller.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ChangeEmail", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeEmailRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> VerifySignIn(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.VerifySignInRequestDto request)
            {
                // Same single-DTO pattern as ChangePassword, with VerifySignInRequestDto as the
                // only argument and type.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("VerifySignIn", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.VerifySignInRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteUserProfile()
            {
                // Parameterless like GetMyCurrentContext. The name alone distinguishes this
                // request from the other empty-argument calls.
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteUserProfile", new global::System.Type[] {  });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSecurityPreferences(System.Threading.CancellationToken cancellationToken)
            {
                // Token-only argument array, mirroring GetMyProfile.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSecurityPreferences", new global::System.Type [] { typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSecurityPreferenceExternalUrl(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ServiceUpdateTypeDto service)
            {
                // The ServiceUpdateTypeDto value is passed as the only argument. How it appears in
                // the request, for example in the path or the query, depends on the interface
                // attributes.
                var arguments = new object[] { service };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSecurityPreferenceExternalUrl", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ServiceUpdateTypeDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ChangePreferredVerificationMethod(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeVerificationMethodRequestDto request)
            {
                // Single DTO argument and no CancellationToken, like the other profile change
                // operations.
                var arguments = new object[] { request };
                // The type array must name ChangeVerificationMethodRequestDto exactly, so renaming
                // or retyping the interface parameter requires the same change here.
                var func = requestBuilder.BuildRestResultFuncForMethod("ChangePreferredVerificationMethod", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeVerificationMethodRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.GetMyCurrentContext()
            {
                // Explicit interface member, used when code holds an IProfileApi reference. Its
                // body is identical to the public GetMyCurrentContext, so both paths send the same
                // request, and a change to one needs the same change in the other.
                var arguments = new object[] { };
                // Same empty type array as the public method, so both resolve to the same
                // interface method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyCurrentContext", new global::System.Type[] {  });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.GetCentres()
            {
                // Explicit counterpart of the public GetCentres, with identical arguments and
                // lookup.
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new global::System.Type[] {  });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.GetMyProfile(System.Threading.CancellationToken cancellationToken)
            {
                // Explicit GetMyProfile. The token is placed in the array exactly as in the public
                // version.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyProfile", new global::System.Type [] { typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.ChangePassword(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangePasswordRequestDto request)
            {
                // Explicit ChangePassword, chosen by calls made through the interface type; the
                // public method serves calls made through the class type.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ChangePassword", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangePasswordRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.ChangeEmail(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeEmailRequestDto request)
            {
                // Same single-DTO dispatch as the public ChangeEmail.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ChangeEmail", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeEmailRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.VerifySignIn(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.VerifySignInRequestDto request)
            {
                // Explicit VerifySignIn, with the same argument and type arrays as the public
                // method.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("VerifySignIn", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.VerifySignInRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.DeleteUserProfile()
            {
                // Explicit DeleteUserProfile. With no arguments, the name is the only thing that
                // identifies the request.
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteUserProfile", new global::System.Type[] {  });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.GetSecurityPreferences(System.Threading.CancellationToken cancellationToken)
            {
                // Explicit GetSecurityPreferences, carrying only the cancellation token.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSecurityPreferences", new global::System.Type [] { typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.GetSecurityPreferenceExternalUrl(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ServiceUpdateTypeDto service)
            {
                // Explicit GetSecurityPreferenceExternalUrl, forwarding the ServiceUpdateTypeDto
                // value unchanged.
                var arguments = new object[] { service };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSecurityPreferenceExternalUrl", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ServiceUpdateTypeDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IProfileApi.ChangePreferredVerificationMethod(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeVerificationMethodRequestDto request)
            {
                // Explicit ChangePreferredVerificationMethod, with the same lookup as the public
                // method.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ChangePreferredVerificationMethod", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles.ChangeVerificationMethodRequestDto) });
                // Like every profile method, it returns the builder's task cast to
                // Task<HttpResponseMessage> without awaiting it.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        /// <summary>
        /// Implements IPublicInvitationApi through the same request builder pattern. Every
        /// operation takes a string token, and both the public and explicit forms exist for each
        /// method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::Refit.Preserve]
        class GalroNexPantheonApiPantheonApiServicesIPublicInvitationApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.IPublicInvitationApi
        {
            /// <summary>
            /// Builder holding the IPublicInvitationApi metadata. It is set once and used by all
            /// six methods.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Client shared by every invitation request for the life of the instance.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores the client and builder; nothing else is initialised, so the object is ready
            /// to use as soon as this returns.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIPublicInvitationApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetInvitations(System.String token, System.Threading.CancellationToken cancellationToken)
            {
                // The token comes first and the CancellationToken last, matching the declared
                // parameter order.
                var arguments = new object[] { token, cancellationToken };
                // The String then CancellationToken types must line up with the two array elements
                // above.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvitations", new global::System.Type [] { typeof(System.String), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> AcceptInvitation(string token, string id)
            {
                // token and id are both strings, so the type array cannot tell them apart. Only
                // their positions in this array decide which value binds to which parameter.
                // Example: swapping them would send the id where the token is expected.
                var arguments = new object[] { token, id };
                // Two typeof(String) entries match the two string parameters. This signature has
                // no token, so the request cannot be cancelled through this call.
                var func = requestBuilder.BuildRestResultFuncForMethod("AcceptInvitation", new global::System.Type [] { typeof(System.String), typeof(System.String) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> RejectInvitation(string token, string id)
            {
                // Same two-string ordering rule as AcceptInvitation: token first, then id.
                var arguments = new object[] { token, id };
                var func = requestBuilder.BuildRestResultFuncForMethod("RejectInvitation", new global::System.Type [] { typeof(System.String), typeof(System.String) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPublicInvitationApi.GetInvitations(System.String token, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit GetInvitations, used through IPublicInvitationApi references, with the
                // same arguments as the public method.
                var arguments = new object[] { token, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvitations", new global::System.Type [] { typeof(System.String), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPublicInvitationApi.AcceptInvitation(string token, string id)
            {
                // Explicit AcceptInvitation. The string order must match the public version so
                // both paths send identical requests.
                var arguments = new object[] { token, id };
                var func = requestBuilder.BuildRestResultFuncForMethod("AcceptInvitation", new global::System.Type [] { typeof(System.String), typeof(System.String) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPublicInvitationApi.RejectInvitation(string token, string id)
            {
                // Explicit RejectInvitation, mirroring the public method's token-then-id order.
                var arguments = new object[] { token, id };
                var func = requestBuilder.BuildRestResultFuncForMethod("RejectInvitation", new global::System.Type [] { typeof(System.String), typeof(System.String) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        /// <summary>
        /// Implements IQRCodeApi with a single operation that forwards a content string and a
        /// cancellation token to Refit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::Refit.Preserve]
        class GalroNexPantheonApiPantheonApiServicesIQRCodeApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.IQRCodeApi
        {
            /// <summary>
            /// Builder with the IQRCodeApi metadata, read by both forms of GenerateQrCode.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// HttpClient used for the QR code request.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores the collaborators for later calls; no request is made here.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIQRCodeApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GenerateQrCode(System.String content, System.Threading.CancellationToken cancellationToken)
            {
                // content is passed unchanged as the first argument. How it is encoded in the
                // request depends on the interface attributes.
                var arguments = new object[] { content, cancellationToken };
                // String then CancellationToken, matching GenerateQrCode's signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GenerateQrCode", new global::System.Type [] { typeof(System.String), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IQRCodeApi.GenerateQrCode(System.String content, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit form of GenerateQrCode, identical to the public method above it.
                var arguments = new object[] { content, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GenerateQrCode", new global::System.Type [] { typeof(System.String), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        /// <summary>
        /// Implements IReferralsApi, which fetches referral configuration and submits new
        /// referrals. Each operation accepts a CancellationToken.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::Refit.Preserve]
        class GalroNexPantheonApiPantheonApiServicesIReferralsApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.IReferralsApi
        {
            /// <summary>
            /// Builder with the IReferralsApi metadata, shared by all four methods.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Client through which referral requests are sent.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Assigns the client and builder. Every later call depends on both being set here.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIReferralsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetReferralConfiguration(System.Threading.CancellationToken cancellationToken)
            {
                // Token-only argument array; the configuration request carries no other input.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetReferralConfiguration", new global::System.Type [] { typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SubmitNewReferral(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CreateReferralRequestDto reqeust, System.Threading.CancellationToken cancellationToken)
            {
                // reqeust is the CreateReferralRequestDto and must precede the token, in the same
                // order as the type array below.
                var arguments = new object[] { reqeust, cancellationToken };
                // The DTO type then CancellationToken. Changing the interface parameter types
                // requires updating this list.
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitNewReferral", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CreateReferralRequestDto), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IReferralsApi.GetReferralConfiguration(System.Threading.CancellationToken cancellationToken)
            {
                // Explicit GetReferralConfiguration, with the same single-token dispatch as the
                // public version.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetReferralConfiguration", new global::System.Type [] { typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IReferralsApi.SubmitNewReferral(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CreateReferralRequestDto reqeust, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit SubmitNewReferral, forwarding reqeust and the token in the same order
                // as the public method.
                var arguments = new object[] { reqeust, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitNewReferral", new global::System.Type [] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CreateReferralRequestDto), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::Refit.Preserve]
        partial class GalroNexPantheonApiPantheonApiServicesIRegistrationAccountApi
            : global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationAccountApi
        {
            /// <summary>
            /// Builder with the IRegistrationAccountApi metadata. The methods in this class exist
            /// only in public form.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Client used by every registration account request.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Saves the client and builder that the three account methods read on each call.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIRegistrationAccountApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetAccount(string token, string id, System.Threading.CancellationToken cancellationToken)
            {
                // Three elements: token, id and the cancellation token. The two strings are
                // distinguished only by position, so token must stay before id.
                var arguments = new object[] { token, id, cancellationToken };
                // String, String, CancellationToken, matching GetAccount's parameters in order.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccount", new global::System.Type [] { typeof(System.String), typeof(System.String), typeof(System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SendJoinAccountRequest(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto profile)
            {
                // The token string and the JoinAccountRequestDto profile, in declared order. This
                // operation takes no CancellationToken.
                var arguments = new object[] { token, profile };
                // The type array pairs String with the join request DTO. Positions must stay
                // aligned with the argument array.
                var func = requestBuilder.BuildRestResultFuncForMethod("SendJoinAccountRequest", new global::System.Type [] { typeof(System.String), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CreateCompanyAccount(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto profile)
            {
                // The token and an AccountDto profile. This is the same shape as
                // SendJoinAccountRequest but with a different DTO type.
                var arguments = new object[] { token, profile };
                // AccountDto in the type list separates this lookup from SendJoinAccountRequest's
                // signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateCompanyAccount", new global::System.Type [] { typeof(System.String), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto) });
                // Returns the builder's task, cast to Task<HttpResponseMessage>, for the caller to
                // await and inspect.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
