/*
 * Implements the account service interface as a Refit client. Each call packs its arguments into
 * an object array and asks the shared request builder for a delegate, keyed by interface method
 * name and parameter types. It then invokes that delegate with the stored HttpClient. The builder
 * reads the interface method's declaration to form the HTTP request, so routes, verbs and how each
 * argument is sent are defined there rather than here. Every operation appears twice, once as a
 * public method and once as an explicit interface implementation with the same body: callers
 * holding an IAccountApi reach the explicit one, callers on the concrete type reach the public
 * one.
 */
#pragma warning disable
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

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
        
        class GalroNexPantheonApiPantheonApiServicesIAccountApi : GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi
        {
            /// <summary>
            /// Turns a method name plus a parameter type list into a delegate that builds and sends
            /// the request. It serves this interface, so every name passed below must be one of its
            /// method names.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            /// <summary>
            /// HttpClient handed to every request delegate, so its base address and handlers apply
            /// to all calls made through this class.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Stores both dependencies without checking them, so a null builder shows up as a
            /// NullReferenceException on the first call rather than here.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIAccountApi (HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAccount (string id, global::System.Threading.CancellationToken cancellationToken)
            {
                // Values must be in the same order as the type list on the next line and the
                // interface signature, because the builder maps them by position. The cancellation
                // token sits in the same array, and Refit hands it to the send call instead of
                // writing it into the request.
                var arguments = new object[] { id, cancellationToken };
                // The name plus the type list picks exactly one interface method, even among
                // overloads. The final null means no generic type arguments. If the name or types
                // match no declared method, the builder cannot find one to build from.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccount", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) }, null);
                // The delegate returns object; for a method declared to return
                // Task<HttpResponseMessage>, that object is the send task, so the cast holds. The
                // caller gets the raw message and reads its status and content itself.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetMyAccount (global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                // With only a token in the type list, this maps to the one-argument overload; the
                // request carries no caller values apart from the token.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyAccount", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCentres (int? page, int? pageSize, bool includeExpired)
            {
                // page and pageSize are int?, so a null becomes a null array entry while a value
                // is boxed; includeExpired is always boxed as true or false. Example:
                // GetCentres(null, 20, false) produces { null, 20, false }.
                var arguments = new object[] { page, pageSize, includeExpired };
                // No CancellationToken is in this signature, so this request cannot be cancelled
                // through this method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new global::System.Type[] { typeof(int?), typeof(int?), typeof(bool) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAllAccountCentres (bool? opsCentres, bool? primary, global::System.Threading.CancellationToken cancellationToken)
            {
                // Both filters are bool? and can each be true, false or null; a null entry leaves
                // it to the interface declaration and builder how an absent filter is sent.
                var arguments = new object[] { opsCentres, primary, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAccountCentres", new global::System.Type[] { typeof(bool?), typeof(bool?), typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAllAccounts (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.PagedRequestDto pagedRequest)
            {
                // The whole paging object is a single entry; how its fields reach the request is
                // set by the interface declaration of that parameter.
                var arguments = new object[] { pagedRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAccounts", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.PagedRequestDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetMyCentres ()
            {
                // Empty arrays, not null, are passed for a parameterless method, and the empty
                // type list is what selects the overload with no parameters.
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyCentres", new global::System.Type[] {  }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAccountAccessRequests ()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountAccessRequests", new global::System.Type[] {  }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> ApproveAccountAccessRequest (string id)
            {
                // A null id is stored as a null entry; this method does no validation before
                // handing it to the builder.
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("ApproveAccountAccessRequest", new global::System.Type[] { typeof(string) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> RejectAccountAccessRequest (string id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("RejectAccountAccessRequest", new global::System.Type[] { typeof(string) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> SendJoinAccountRequest (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto profile)
            {
                // The DTO is one entry, and the interface declaration decides whether it is sent
                // as the body or split into other parts.
                var arguments = new object[] { profile };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendJoinAccountRequest", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateCompanyAccount (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto profile, int? productType, int? centreNumber, int? productVariant, string contactFirstName, string contactLastName)
            {
                // Six entries in declared order: the AccountDto, three int? values, then two
                // strings. Swapping any two of the int? arguments would still match the type list,
                // so position is the only thing that keeps productType, centreNumber and
                // productVariant apart; the same holds for the two name strings.
                var arguments = new object[] { profile, productType, centreNumber, productVariant, contactFirstName, contactLastName };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateCompanyAccount", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto), typeof(int?), typeof(int?), typeof(int?), typeof(string), typeof(string) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateCompanyAccount (string id, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto profile, global::System.DateTime applyFrom, bool reissueInvoices)
            {
                // applyFrom is a non-nullable DateTime and is boxed as is; its text form in the
                // request depends on the builder's formatting settings, not on this class.
                var arguments = new object[] { id, profile, applyFrom, reissueInvoices };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompanyAccount", new global::System.Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto), typeof(global::System.DateTime), typeof(bool) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetStatus (global::System.Threading.CancellationToken cancellationToken)
            {
                // Same token-only shape as GetMyAccount; the method name string alone tells the
                // two requests apart.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetStatus", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetAccount (string id, global::System.Threading.CancellationToken cancellationToken)
            {
                // Callers holding an IAccountApi reference run this body, not the public
                // GetAccount above, so any change there has to be repeated here.
                var arguments = new object[] { id, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccount", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetMyAccount (global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyAccount", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetCentres (int? page, int? pageSize, bool includeExpired)
            {
                // Same positional mapping as the public GetCentres; the three-entry type list must
                // track the interface signature exactly, or the builder cannot find the method.
                var arguments = new object[] { page, pageSize, includeExpired };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentres", new global::System.Type[] { typeof(int?), typeof(int?), typeof(bool) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetAllAccountCentres (bool? opsCentres, bool? primary, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { opsCentres, primary, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAccountCentres", new global::System.Type[] { typeof(bool?), typeof(bool?), typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetAllAccounts (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.PagedRequestDto pagedRequest)
            {
                // Mirrors the public GetAllAccounts, with the paging DTO again passed as a single
                // entry.
                var arguments = new object[] { pagedRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAccounts", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.PagedRequestDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetMyCentres ()
            {
                // Interface path for the parameterless GetMyCentres; the empty arrays select the
                // same overload as the public version.
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMyCentres", new global::System.Type[] {  }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetAccountAccessRequests ()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountAccessRequests", new global::System.Type[] {  }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.ApproveAccountAccessRequest (string id)
            {
                // Approve and Reject share a single string parameter and the same type list, so
                // only the method name string routes to the right endpoint. Copying one body into
                // the other without changing the name would send the wrong request.
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("ApproveAccountAccessRequest", new global::System.Type[] { typeof(string) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.RejectAccountAccessRequest (string id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("RejectAccountAccessRequest", new global::System.Type[] { typeof(string) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.SendJoinAccountRequest (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto profile)
            {
                var arguments = new object[] { profile };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendJoinAccountRequest", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.CreateCompanyAccount (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto profile, int? productType, int? centreNumber, int? productVariant, string contactFirstName, string contactLastName)
            {
                // The six-element type list must stay in step with the public CreateCompanyAccount
                // and with the interface, in both content and order.
                var arguments = new object[] { profile, productType, centreNumber, productVariant, contactFirstName, contactLastName };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateCompanyAccount", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto), typeof(int?), typeof(int?), typeof(int?), typeof(string), typeof(string) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.UpdateCompanyAccount (string id, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto profile, global::System.DateTime applyFrom, bool reissueInvoices)
            {
                // Same four positional entries as the public UpdateCompanyAccount; the DateTime
                // and bool are boxed here in the same way.
                var arguments = new object[] { id, profile, applyFrom, reissueInvoices };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCompanyAccount", new global::System.Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto), typeof(global::System.DateTime), typeof(bool) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IAccountApi.GetStatus (global::System.Threading.CancellationToken cancellationToken)
            {
                // GetStatus pairs with its public version above in the same way as every other
                // operation in this class.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetStatus", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
