/*
 * Wraps several HTTP APIs with Refit. Each class takes an HttpClient and an IRequestBuilder in its
 * constructor and keeps them for its lifetime. Each method packs its parameters into an object
 * array and asks the builder for a request function, looked up by method name and parameter types.
 * It then calls that function with the client and the array. The result is cast to
 * Task<HttpResponseMessage>, so callers get the raw response and read status and body themselves.
 * Most operations appear twice in a class, once public and once as an explicit interface
 * implementation with the same body, and both copies must change together.
 */
using System.ComponentModel;
using System.Net.Http;
using System;
using Refit;

namespace Refit.Implementation
{

    /// <inheritdoc />
    static partial class Generated
    {

        /// <inheritdoc />
        partial
        class GalroNexPantheonApiPantheonApiServicesIFavouriteCentresApi : GalroNex.Pantheon.Api.PantheonApi.Services.IFavouriteCentresApi
        {
            /// <summary>
            /// An explicit implementation, so only an IFavouriteCentresApi reference can reach it.
            /// Refit treats a CancellationToken argument as the cancellation signal for the HTTP
            /// send, not as a value to put in the URL or body.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IFavouriteCentresApi.GetFavouriteCentreIds(System.Threading.CancellationToken cancellationToken)
            {
                // The built function reads arguments by position, so this order must match both
                // the Type array on the next line and the interface signature.
                var arguments = new object[] { cancellationToken };
                // Refit finds the interface method by this exact name plus these parameter types,
                // reads its HTTP attributes, and returns a function that takes a client and an
                // argument array. Renaming the interface method without updating this string
                // breaks the lookup.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFavouriteCentreIds", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                // The function returns object. The cast holds because the interface method
                // declares Task<HttpResponseMessage>. The caller owns the resulting response and
                // should dispose it.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class GalroNexPantheonApiPantheonApiServicesIFinancialDocumentationApi : GalroNex.Pantheon.Api.PantheonApi.Services.IFinancialDocumentationApi
        {
            /// <summary>
            /// Set once in the constructor and never reassigned. Every method in the class goes
            /// through it to turn a method name and type list into a request function.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIFinancialDocumentationApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Neither argument is checked here, so a null client or builder only shows up when
                // a method is first called.
                Client = client;
                // The this. prefix is needed because the constructor parameter has the same name
                // as the field.
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> UploadFinancialDocumentation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.UploadFinancialDocumentationRequestDto uploadDocumentRequest, global::Refit.ByteArrayPart @file)
            {
                // The request DTO comes before the file part, mirroring the Type array below.
                // Swapping the two would pair each value with the wrong parameter.
                var arguments = new object[] { uploadDocumentRequest, @file };
                // ByteArrayPart is Refit's type for one byte-array part of a multipart body. How
                // the DTO and the file are encoded is set by the attributes on the interface
                // method, not here.
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadFinancialDocumentation", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.UploadFinancialDocumentationRequestDto), typeof(global::Refit.ByteArrayPart) });
                // The upload is only sent when the returned task runs through the client. Nothing
                // in this method awaits it or inspects the status.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Same body as the public method above. An IFinancialDocumentationApi reference
            /// dispatches here instead, so edits to the name string or Type array must be made in
            /// both places.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IFinancialDocumentationApi.UploadFinancialDocumentation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.UploadFinancialDocumentationRequestDto uploadDocumentRequest, global::Refit.ByteArrayPart @file)
            {
                // Argument order must stay DTO first, then file, matching the type list on the
                // next line.
                var arguments = new object[] { uploadDocumentRequest, @file };
                // The types are listed explicitly so the lookup picks this exact signature even if
                // the interface gains an overload with the same name.
                var func = requestBuilder.BuildRestResultFuncForMethod("UploadFinancialDocumentation", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.UploadFinancialDocumentationRequestDto), typeof(global::Refit.ByteArrayPart) });
                // The caller receives the raw HttpResponseMessage, so a failed upload must be
                // detected from its status code.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class GalroNexPantheonApiPantheonApiServicesIHelpApi : GalroNex.Pantheon.Api.PantheonApi.Services.IHelpApi
        {
            /// <summary>
            /// The builder this help client uses for all three of its operations.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIHelpApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The HttpClient passed in is kept as is. Its base address and default headers
                // apply to every request from this class.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetQuestions(System.Threading.CancellationToken cancellationToken)
            {
                // A one-element array, because the token is the only parameter. Refit routes it to
                // the send call instead of encoding it.
                var arguments = new object[] { cancellationToken };
                // The CancellationToken type entry is what distinguishes this signature during the
                // lookup, even though the token never appears in the request itself.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetQuestions", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetQuestionResponseTemplate(int questionId)
            {
                // questionId is boxed into the object array. Refit places it in the route, query
                // or body as the interface attributes direct.
                var arguments = new object[] { questionId };
                // typeof(int) must match the interface parameter exactly. A long or nullable int
                // there would not match this signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetQuestionResponseTemplate", new global::System.Type[] { typeof(int) });
                // The call is not awaited here, so exceptions from building or sending the request
                // come out of the returned task or the function call itself.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> RaiseQuestionRequestAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.QuestionRequestDto questionRequestDto, global::System.Collections.Generic.IEnumerable<global::Refit.StreamPart> attachments)
            {
                // The attachments sequence travels as one argument. Refit adds each StreamPart in
                // it to the multipart request.
                var arguments = new object[] { questionRequestDto, attachments };
                // The second type is the IEnumerable<StreamPart> interface type itself. A List or
                // array type here would not match the interface signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("RaiseQuestionRequestAsync", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.QuestionRequestDto), typeof(global::System.Collections.Generic.IEnumerable<global::Refit.StreamPart>) });
                // Each StreamPart's stream is read while the request is sent, so the caller must
                // keep those streams open until the returned task completes.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Interface dispatch for GetQuestions lands here rather than on the public method.
            /// Keep both bodies identical.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IHelpApi.GetQuestions(System.Threading.CancellationToken cancellationToken)
            {
                // The token is wrapped in the array like any other argument. Only Refit's binding
                // sets it apart.
                var arguments = new object[] { cancellationToken };
                // Same lookup key as the public GetQuestions: the name plus a single
                // CancellationToken type.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetQuestions", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of GetQuestionResponseTemplate. It duplicates the public method, so a
            /// change to one without the other makes behaviour depend on the reference type used.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IHelpApi.GetQuestionResponseTemplate(int questionId)
            {
                // The int is boxed again on each call. A new array is built every time, so calls
                // do not share argument state.
                var arguments = new object[] { questionId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetQuestionResponseTemplate", new global::System.Type[] { typeof(int) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of the multipart question request. An IHelpApi reference ends up here.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IHelpApi.RaiseQuestionRequestAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.QuestionRequestDto questionRequestDto, global::System.Collections.Generic.IEnumerable<global::Refit.StreamPart> attachments)
            {
                // DTO first, then attachments. This matches both the interface order and the type
                // list below.
                var arguments = new object[] { questionRequestDto, attachments };
                var func = requestBuilder.BuildRestResultFuncForMethod("RaiseQuestionRequestAsync", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.QuestionRequestDto), typeof(global::System.Collections.Generic.IEnumerable<global::Refit.StreamPart>) });
                // The response is returned unread, so any error body has to be read by the caller.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class GalroNexPantheonApiPantheonApiServicesIInvitationApi : GalroNex.Pantheon.Api.PantheonApi.Services.IInvitationApi
        {
            /// <summary>
            /// The invitation client's builder, shared by all six of its operations.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIInvitationApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The same HttpClient instance serves sending, resending, listing, accepting,
                // rejecting and status lookups.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SendInvitationRequest(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto data)
            {
                // The DTO is passed whole. Refit serialises it according to the interface method's
                // attributes.
                var arguments = new object[] { data };
                // Sending and resending take the same DTO type, so the method-name string alone
                // tells them apart here.
                var func = requestBuilder.BuildRestResultFuncForMethod("SendInvitationRequest", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> ResendInvitationRequest(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto data)
            {
                // Identical argument packing to SendInvitationRequest. Only the name string
                // differs, so a copy-paste slip in that string would send a resend request to the
                // send operation.
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("ResendInvitationRequest", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetInvitations(System.Threading.CancellationToken cancellationToken)
            {
                // Listing invitations needs only the cancellation token, which Refit uses to
                // cancel the send.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvitations", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> AcceptInvitation(string id)
            {
                // The id string goes into the array as is, including null. How Refit formats it is
                // set by the interface method's attributes.
                var arguments = new object[] { id };
                // The single typeof(string) entry must match the interface parameter. Accept and
                // reject both use it, so the name string alone separates them.
                var func = requestBuilder.BuildRestResultFuncForMethod("AcceptInvitation", new global::System.Type[] { typeof(string) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> RejectInvitation(string id)
            {
                // Same shape as AcceptInvitation, with the same string id, so the two are easy to
                // confuse when editing.
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("RejectInvitation", new global::System.Type[] { typeof(string) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetInviteeStatus(string invitationId)
            {
                // invitationId is the only argument. Its position zero must line up with the
                // single type in the array below.
                var arguments = new object[] { invitationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInviteeStatus", new global::System.Type[] { typeof(string) });
                // The status comes back as a raw response, and the caller decodes its body.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit implementation reached through IInvitationApi. It mirrors the public
            /// SendInvitationRequest line for line.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvitationApi.SendInvitationRequest(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto data)
            {
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendInvitationRequest", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto) });
                // The cast relies on the interface still declaring Task<HttpResponseMessage>.
                // Changing that return type would make this cast throw at run time.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit resend path. Its name string must stay "ResendInvitationRequest" even
            /// though its parameter type matches the send operation.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvitationApi.ResendInvitationRequest(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto data)
            {
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("ResendInvitationRequest", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation.SendInvitationRequestDto) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of GetInvitations, reached through an IInvitationApi reference.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvitationApi.GetInvitations(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvitations", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit accept path. It must use the same lookup string as the public
            /// AcceptInvitation.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvitationApi.AcceptInvitation(string id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("AcceptInvitation", new global::System.Type[] { typeof(string) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit reject path. It differs from accept only in the name string on its lookup
            /// line.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvitationApi.RejectInvitation(string id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("RejectInvitation", new global::System.Type[] { typeof(string) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit status lookup. Both copies must agree on the string parameter type.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvitationApi.GetInviteeStatus(string invitationId)
            {
                var arguments = new object[] { invitationId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInviteeStatus", new global::System.Type[] { typeof(string) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class GalroNexPantheonApiPantheonApiServicesIInvoicePreferencesApi : GalroNex.Pantheon.Api.PantheonApi.Services.IInvoicePreferencesApi
        {
            /// <summary>
            /// Builder for the invoice preference operations: reading and updating preferences and
            /// reading a centre's invoice language.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIInvoicePreferencesApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The client is exposed through the Client property, while the builder stays
                // private.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetInvoicePreferences(System.Threading.CancellationToken cancellationToken)
            {
                // Reading preferences takes only the cancellation token.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvoicePreferences", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> UpdateInvoicePreferences(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.InvoicePreferenceDto invoicePreferenceDto)
            {
                // The update sends the whole InvoicePreferenceDto. Any field left at its default
                // is sent as that default, since the DTO is passed unchanged.
                var arguments = new object[] { invoicePreferenceDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateInvoicePreferences", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.InvoicePreferenceDto) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCentreInvoiceLanguage(int centreNumber, System.Threading.CancellationToken cancellationToken)
            {
                // For example, GetCentreInvoiceLanguage(42, token) builds { 42, token }, paired
                // with { int, CancellationToken }. Position 0 binds to centreNumber and position 1
                // becomes the cancellation signal.
                var arguments = new object[] { centreNumber, cancellationToken };
                // Two types, in the interface's order. Swapping them would make the signature
                // lookup miss the method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreInvoiceLanguage", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of GetInvoicePreferences, reached through IInvoicePreferencesApi.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvoicePreferencesApi.GetInvoicePreferences(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInvoicePreferences", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit update path. Its DTO type entry must name the same InvoicePreferenceDto as
            /// the public method.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvoicePreferencesApi.UpdateInvoicePreferences(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.InvoicePreferenceDto invoicePreferenceDto)
            {
                var arguments = new object[] { invoicePreferenceDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateInvoicePreferences", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences.InvoicePreferenceDto) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of the centre language lookup. Its arguments are ordered centre number
            /// first, then token, as in the public copy.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvoicePreferencesApi.GetCentreInvoiceLanguage(int centreNumber, System.Threading.CancellationToken cancellationToken)
            {
                // The int is boxed and the token stored beside it. Order matters because binding
                // is positional.
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreInvoiceLanguage", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class GalroNexPantheonApiPantheonApiServicesIInvoicesDocumentsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IInvoicesDocumentsApi
        {
            /// <summary>
            /// Builder for the two document download operations.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIInvoicesDocumentsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Downloads come back on this client as raw responses, so the caller reads the
                // document bytes from the response content.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> DownloadInvoiceOrCreditDetailsDocument(string invoiceId, bool IsEnglish, string transactionReference)
            {
                // For example, ("A1", true, "R9") is packed in that order against { string, bool,
                // string }. Swapping the two strings would still match the types without error but
                // would bind the invoice id to the transaction reference.
                var arguments = new object[] { invoiceId, IsEnglish, transactionReference };
                // The bool sits between two strings. Changing the parameter order in the interface
                // means changing both this array and the argument array.
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadInvoiceOrCreditDetailsDocument", new global::System.Type[] { typeof(string), typeof(bool), typeof(string) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> DownloadInvoiceTaxDetailsDocument(string invoiceId, int formatType)
            {
                // formatType is passed as a plain int and boxed. Its allowed values are not
                // checked here.
                var arguments = new object[] { invoiceId, formatType };
                // The type list is string then int, matching invoiceId then formatType.
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadInvoiceTaxDetailsDocument", new global::System.Type[] { typeof(string), typeof(int) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of the details download, reached through IInvoicesDocumentsApi. It
            /// keeps the same three-argument order.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvoicesDocumentsApi.DownloadInvoiceOrCreditDetailsDocument(string invoiceId, bool IsEnglish, string transactionReference)
            {
                var arguments = new object[] { invoiceId, IsEnglish, transactionReference };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadInvoiceOrCreditDetailsDocument", new global::System.Type[] { typeof(string), typeof(bool), typeof(string) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of the tax details download, with the same two arguments as the public
            /// copy.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IInvoicesDocumentsApi.DownloadInvoiceTaxDetailsDocument(string invoiceId, int formatType)
            {
                var arguments = new object[] { invoiceId, formatType };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadInvoiceTaxDetailsDocument", new global::System.Type[] { typeof(string), typeof(int) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class GalroNexPantheonApiPantheonApiServicesIKeyContactsApi : GalroNex.Pantheon.Api.PantheonApi.Services.IKeyContactsApi
        {
            /// <summary>
            /// Builder for the key contacts client, which has a single operation.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIKeyContactsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Keeps the supplied client for the lifetime of this instance.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetAllKeyContactRoles(System.Threading.CancellationToken cancellationToken)
            {
                // The token is the sole argument. Refit uses it only to cancel the request.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllKeyContactRoles", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of GetAllKeyContactRoles. Its lookup key must match the public copy
            /// exactly.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IKeyContactsApi.GetAllKeyContactRoles(System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllKeyContactRoles", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        class GalroNexPantheonApiPantheonApiServicesILockProviderApi : GalroNex.Pantheon.Api.PantheonApi.Services.ILockProviderApi
        {
            /// <summary>
            /// Builder for the mobile key operation.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesILockProviderApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stores the client used for the key request.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> ObtainMobileKey(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Lock.DeviceInfoDto deviceInfo)
            {
                // The device info DTO is the request's only argument. Refit sends it as the
                // interface attributes direct.
                var arguments = new object[] { deviceInfo };
                // Looked up by name plus the DeviceInfoDto type. Changing the DTO's namespace or
                // type requires updating this typeof.
                var func = requestBuilder.BuildRestResultFuncForMethod("ObtainMobileKey", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Lock.DeviceInfoDto) });
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            /// <summary>
            /// Explicit form of ObtainMobileKey, with the same argument and lookup as the public
            /// method.
            /// </summary>
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ILockProviderApi.ObtainMobileKey(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Lock.DeviceInfoDto deviceInfo)
            {
                var arguments = new object[] { deviceInfo };
                var func = requestBuilder.BuildRestResultFuncForMethod("ObtainMobileKey", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Lock.DeviceInfoDto) });
                // The key response is handed back unread, and the caller interprets its content.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial
        class GalroNexPantheonApiPantheonApiServicesILoginApi : GalroNex.Pantheon.Api.PantheonApi.Services.ILoginApi
        {
            /// <summary>
            /// Builder for the login client.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesILoginApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stores the client used for account switching.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SwitchAccount(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SwitchAccountRequestDto accountRequest)
            {
                // The switch request DTO is the only argument, at position zero.
                var arguments = new object[] { accountRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("SwitchAccount", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication.SwitchAccountRequestDto) });
                // The result is the raw HTTP response, so the caller checks its status to see
                // whether the switch succeeded.
                return (System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
