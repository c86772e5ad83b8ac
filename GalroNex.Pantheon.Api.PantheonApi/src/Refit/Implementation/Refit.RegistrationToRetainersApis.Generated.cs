/*
 * Turns calls on the Pantheon service interfaces for registration accounts, contacts, payments,
 * issue reporting, reservations and retainers into HTTP requests through Refit. Each method
 * follows the same steps. It packs its arguments into an object array in parameter order, then
 * asks the class's IRequestBuilder for the request delegate that matches the method's name and
 * parameter types. It invokes that delegate with the class's HttpClient and casts the returned
 * object to Task<HttpResponseMessage>. No method reads the response, so the raw message goes back
 * to the caller unawaited. Instances hold only the client and builder, and the constructors set
 * both once, so no state changes between calls.
 */
#pragma warning disable
namespace Refit.Implementation {
    using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
    using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
    using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
    using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
    using GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue;
    using GalroNex.Pantheon.Api.PantheonApi.Services;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using RefitInternalGenerated;
    
    
    /// <inheritdoc />
    internal static partial class Generated
    {
        
        private partial class GalroNexPantheonApiPantheonApiServicesIRegistrationAccountApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationAccountApi
        {
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationAccountApi.GetAccount(string token, string id, System.Threading.CancellationToken cancellationToken)
            {
                // The array order must match GetAccount's parameter order, because the delegate
                // binds values to the interface method's parameters by position. Swapping token
                // and id here would send each value where the other belongs. Refit treats the
                // CancellationToken as the cancellation signal for the send, not as request data.
                var arguments = new object[] {
                        token,
                        id,
                        cancellationToken};
                // The name and the type array together select one method of
                // IRegistrationAccountApi, so overloads sharing a name are told apart by these
                // types. If the strings or types stop matching the interface signature, the
                // builder cannot resolve the method, and the call fails before any request is
                // sent.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccount", new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                // The delegate returns object, and the cast holds because the interface method's
                // return type is Task<HttpResponseMessage>. The task is returned unawaited, so
                // faults from sending or cancellation surface through it when the caller awaits.
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationAccountApi.SendJoinAccountRequest(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto profile)
            {
                // There is no CancellationToken in this signature, so the caller has nothing to
                // cancel this request with. The profile DTO goes into the array as-is, and the
                // interface method's attributes decide how it is serialized.
                var arguments = new object[] {
                        token,
                        profile};
                // The second type is JoinAccountRequestDto exactly as declared. The lookup uses
                // declared types, so passing a derived instance still resolves to this method.
                var func = requestBuilder.BuildRestResultFuncForMethod("SendJoinAccountRequest", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.JoinAccountRequestDto)});
                // For a Task<HttpResponseMessage> return, Refit hands back the response without
                // throwing on a non-success status. A rejected join request therefore still
                // completes the task, and the caller must inspect the status code.
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationAccountApi.CreateCompanyAccount(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto profile)
            {
                // Here profile is an AccountDto, a different type from the JoinAccountRequestDto
                // sent by SendJoinAccountRequest, even though both parameters share the name
                // profile.
                var arguments = new object[] {
                        token,
                        profile};
                // The type list must name AccountDto, or the lookup would look for a method
                // signature that IRegistrationAccountApi does not declare.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateCompanyAccount", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.AccountDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
        }
        
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIRegistrationContactsApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationContactsApi
        {
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Readonly, so every method on an instance uses the builder passed to the constructor,
            /// paired with the same Client.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIRegistrationContactsApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Both references are stored without checks. A null client or builder shows up
                // only when a method first runs, not at construction.
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetContact(string token, string contactId, System.Threading.CancellationToken cancellationToken)
            {
                // This public GetContact is reached only through the concrete class type. Calls
                // made through an IRegistrationContactsApi reference bind to the explicit
                // implementation below, which builds the same request.
                var arguments = new object[] {
                        token,
                        contactId,
                        cancellationToken};
                // GetContact and GetRoles share the (string, string, CancellationToken) signature,
                // so only this name string separates their lookups. Swapping the names would send
                // each call to the other endpoint.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetContact", new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetRoles(string token, string contactId, System.Threading.CancellationToken cancellationToken)
            {
                // contactId sits second here, after the token, in the same position it has in
                // GetContact.
                var arguments = new object[] {
                        token,
                        contactId,
                        cancellationToken};
                // The lookup goes by literal name, so renaming GetRoles on the interface also
                // requires changing this string. Otherwise resolution fails when the method is
                // called, not at compile time.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRoles", new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> CreateContact(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto contact)
            {
                // Create takes no id and no CancellationToken, so the contact DTO alone carries
                // the data for the new record.
                var arguments = new object[] {
                        token,
                        contact};
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateContact", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }

            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> UpdateContact(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto contact, string contactId)
            {
                // contactId comes last here, after the DTO, unlike GetContact and GetRoles where
                // it is second. The array keeps that order so the id binds to the third parameter.
                var arguments = new object[] {
                        token,
                        contact,
                        contactId};
                // The type list mirrors the order string, ContactDto, string. Because token and
                // contactId are both strings, swapping them in the argument array would still
                // resolve the method but send the id as the token, with no error.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateContact", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto),
                            typeof(string)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationContactsApi.GetContact(string token, string contactId, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit interface implementation: every call through an
                // IRegistrationContactsApi reference lands here. The body matches the public
                // GetContact exactly, so any change to one has to be repeated in the other to keep
                // both paths sending the same request.
                var arguments = new object[] {
                        token,
                        contactId,
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetContact", new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationContactsApi.GetRoles(string token, string contactId, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit counterpart of the public GetRoles, with identical arguments and
                // lookup.
                var arguments = new object[] {
                        token,
                        contactId,
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRoles", new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationContactsApi.CreateContact(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto contact)
            {
                // Explicit counterpart of the public CreateContact; its argument and type order
                // stay identical to that method.
                var arguments = new object[] {
                        token,
                        contact};
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateContact", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationContactsApi.UpdateContact(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto contact, string contactId)
            {
                // Explicit counterpart of UpdateContact, again with contactId in third position
                // after the DTO.
                var arguments = new object[] {
                        token,
                        contact,
                        contactId};
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateContact", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto),
                            typeof(string)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
        }
        
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIRegistrationPaymentApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationPaymentApi
        {
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// The builder is shared by every method of this class, including both the public and
            /// the explicit versions of each payment call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIRegistrationPaymentApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetAvailableCardTypes(string token, System.Threading.CancellationToken cancellationToken)
            {
                // Two elements: the token string, then the CancellationToken. Refit uses the
                // CancellationToken only to cancel, so the request itself is built from the token
                // string alone.
                var arguments = new object[] {
                        token,
                        cancellationToken};
                // The type array has two entries to match the two parameters. Adding a parameter
                // to the interface method would require extending both arrays in the same order.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableCardTypes", new Type[] {
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> CreateHccSession(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CreateHccSessionRequestDto content, System.Threading.CancellationToken cancellationToken)
            {
                // Three arguments in declared order: token, the session request DTO, then the
                // CancellationToken. The interface method's attributes fix how the DTO is
                // serialized and placed, not this code.
                var arguments = new object[] {
                        token,
                        content,
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateHccSession", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CreateHccSessionRequestDto),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetPaymentMethods(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto paymentMethodsRequest)
            {
                // Unlike GetAvailableCardTypes and CreateHccSession, this method and
                // AddPaymentCard take no CancellationToken. These requests end only when the
                // HttpClient finishes or its own timeout elapses.
                var arguments = new object[] {
                        token,
                        paymentMethodsRequest};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethods", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> AddPaymentCard(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto content)
            {
                // content is the AddPaymentCardRequestDto and goes into the array unchanged, so a
                // null value reaches Refit as null.
                var arguments = new object[] {
                        token,
                        content};
                var func = requestBuilder.BuildRestResultFuncForMethod("AddPaymentCard", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetAvailablePaymentMethods(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto paymentMethodsLocationType)
            {
                // If PaymentMethodsLocationTypeDto is a value type, placing it in the object array
                // boxes it. The lookup below still uses its declared type.
                var arguments = new object[] {
                        token,
                        paymentMethodsLocationType};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailablePaymentMethods", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationPaymentApi.GetAvailableCardTypes(string token, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit IRegistrationPaymentApi implementation: calls through the interface
                // reach this copy rather than the public GetAvailableCardTypes above.
                var arguments = new object[] {
                        token,
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableCardTypes", new Type[] {
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationPaymentApi.CreateHccSession(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CreateHccSessionRequestDto content, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit counterpart of CreateHccSession, with the same three-argument order
                // ending in the CancellationToken.
                var arguments = new object[] {
                        token,
                        content,
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateHccSession", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CreateHccSessionRequestDto),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationPaymentApi.GetPaymentMethods(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto paymentMethodsRequest)
            {
                // Explicit counterpart of GetPaymentMethods; it carries no CancellationToken, like
                // the public version.
                var arguments = new object[] {
                        token,
                        paymentMethodsRequest};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethods", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationPaymentApi.AddPaymentCard(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto content)
            {
                // Explicit counterpart of AddPaymentCard, with token first and the request DTO
                // second.
                var arguments = new object[] {
                        token,
                        content};
                var func = requestBuilder.BuildRestResultFuncForMethod("AddPaymentCard", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IRegistrationPaymentApi.GetAvailablePaymentMethods(string token, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto paymentMethodsLocationType)
            {
                // Explicit counterpart of GetAvailablePaymentMethods, with identical arguments and
                // lookup.
                var arguments = new object[] {
                        token,
                        paymentMethodsLocationType};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailablePaymentMethods", new Type[] {
                            typeof(string),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
        }
        
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIReportIssueApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IReportIssueApi
        {
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// None of this class's methods take a token parameter, so callers pass no token value
            /// on these requests.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIReportIssueApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCategoriesAsync(System.Threading.CancellationToken cancellationToken)
            {
                // A single-element array holding only the CancellationToken. With no other
                // argument, the request is defined entirely by the attributes on
                // GetCategoriesAsync.
                var arguments = new object[] {
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCategoriesAsync", new Type[] {
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> ContactUsRequestAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.ContactUsDto feedbackInfo, IEnumerable<ByteArrayPart> attachments)
            {
                // attachments is a sequence of Refit ByteArrayPart values, each carrying raw bytes
                // for one part of the content. A null or empty sequence is handed to Refit
                // unchanged.
                var arguments = new object[] {
                        feedbackInfo,
                        attachments};
                // IEnumerable<ByteArrayPart> is listed exactly as declared, so passing a List or
                // an array still resolves, since the lookup uses declared types, not runtime
                // types.
                var func = requestBuilder.BuildRestResultFuncForMethod("ContactUsRequestAsync", new Type[] {
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.ContactUsDto),
                            typeof(IEnumerable<ByteArrayPart>)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SubmitIssueAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.IssueDto issue, IEnumerable<ByteArrayPart> attachments)
            {
                // Same shape as ContactUsRequestAsync, with an IssueDto in place of ContactUsDto;
                // neither method takes a CancellationToken.
                var arguments = new object[] {
                        issue,
                        attachments};
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitIssueAsync", new Type[] {
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.IssueDto),
                            typeof(IEnumerable<ByteArrayPart>)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IReportIssueApi.GetCategoriesAsync(System.Threading.CancellationToken cancellationToken)
            {
                // Explicit IReportIssueApi counterpart of GetCategoriesAsync; interface calls
                // reach this copy.
                var arguments = new object[] {
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCategoriesAsync", new Type[] {
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IReportIssueApi.ContactUsRequestAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.ContactUsDto feedbackInfo, IEnumerable<ByteArrayPart> attachments)
            {
                // Explicit counterpart of ContactUsRequestAsync, with the DTO first and the
                // attachments second.
                var arguments = new object[] {
                        feedbackInfo,
                        attachments};
                var func = requestBuilder.BuildRestResultFuncForMethod("ContactUsRequestAsync", new Type[] {
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.ContactUsDto),
                            typeof(IEnumerable<ByteArrayPart>)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IReportIssueApi.SubmitIssueAsync(global::GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.IssueDto issue, IEnumerable<ByteArrayPart> attachments)
            {
                // Explicit counterpart of SubmitIssueAsync, with identical argument order and
                // lookup.
                var arguments = new object[] {
                        issue,
                        attachments};
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitIssueAsync", new Type[] {
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.ReportIssue.IssueDto),
                            typeof(IEnumerable<ByteArrayPart>)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
        }
        
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIReservationApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IReservationApi
        {
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Same pairing of client and builder as in the other classes, set once by the
            /// constructor below.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIReservationApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCMRInventoriesAvailabilityBreakdown(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.InventoryAvailabilityDto cmrAvailabilityRequest)
            {
                // centreNumber is an int, so storing it in the object array boxes it. For example,
                // a centre number of 42 is stored at index 0 as a boxed 42, and Refit reads it
                // back from there when building the request.
                var arguments = new object[] {
                        centreNumber,
                        cmrAvailabilityRequest};
                // typeof(int) has to match the declared parameter type. Changing the interface to
                // int? would require typeof(int?) here too, or the lookup fails.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCMRInventoriesAvailabilityBreakdown", new Type[] {
                            typeof(int),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.InventoryAvailabilityDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetCmrEligibility(int centreNumber, System.Threading.CancellationToken cancellationToken)
            {
                // The pair (int, CancellationToken) differs from the (int,
                // InventoryAvailabilityDto) of GetCMRInventoriesAvailabilityBreakdown, but the
                // lookups are separated by name regardless.
                var arguments = new object[] {
                        centreNumber,
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCmrEligibility", new Type[] {
                            typeof(int),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IReservationApi.GetCMRInventoriesAvailabilityBreakdown(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.InventoryAvailabilityDto cmrAvailabilityRequest)
            {
                // Explicit IReservationApi counterpart of the availability breakdown call;
                // interface calls reach this copy.
                var arguments = new object[] {
                        centreNumber,
                        cmrAvailabilityRequest};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCMRInventoriesAvailabilityBreakdown", new Type[] {
                            typeof(int),
                            typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Booking.InventoryAvailabilityDto)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IReservationApi.GetCmrEligibility(int centreNumber, System.Threading.CancellationToken cancellationToken)
            {
                // Explicit counterpart of GetCmrEligibility, with the centre number first and the
                // CancellationToken second.
                var arguments = new object[] {
                        centreNumber,
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCmrEligibility", new Type[] {
                            typeof(int),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
        }
        
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private partial class GalroNexPantheonApiPantheonApiServicesIRetainersApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IRetainersApi
        {
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// In this class the methods are public with no explicit twins, so calls through
            /// IRetainersApi and through the class type reach the same code.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIRetainersApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                this.Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetAccountDepositBalances(System.Threading.CancellationToken cancellationToken)
            {
                // No token and no other input: the only element is the CancellationToken, so the
                // endpoint and any other request data come from the interface method's attributes.
                var arguments = new object[] {
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountDepositBalances", new Type[] {
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> CreateRetainer(Object retainer)
            {
                // retainer is typed Object, so any value fits, including an anonymous object. The
                // content sent depends on its runtime value and on Refit's serializer.
                var arguments = new object[] {
                        retainer};
                // The lookup lists typeof(Object), the declared type, so it resolves the same
                // method whatever runtime type retainer has.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateRetainer", new Type[] {
                            typeof(Object)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetRetainerConfiguration(string countryIsoCode, string paymentOrigin, string subIsoCode, System.Threading.CancellationToken cancellationToken)
            {
                // Three strings in a row, and only their positions tell them apart. Passing
                // subIsoCode second, for example, would send it as paymentOrigin without any
                // error.
                var arguments = new object[] {
                        countryIsoCode,
                        paymentOrigin,
                        subIsoCode,
                        cancellationToken};
                // Four types match the four parameters. The three identical string entries mean
                // the type array cannot catch a reordering of the string arguments.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRetainerConfiguration", new Type[] {
                            typeof(string),
                            typeof(string),
                            typeof(string),
                            typeof(System.Threading.CancellationToken)});
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> HasAnyAccountDepositBalances(System.Threading.CancellationToken cancellationToken)
            {
                // Same single-element shape as GetAccountDepositBalances, so only the method name
                // passed below separates the two lookups.
                var arguments = new object[] {
                        cancellationToken};
                var func = requestBuilder.BuildRestResultFuncForMethod("HasAnyAccountDepositBalances", new Type[] {
                            typeof(System.Threading.CancellationToken)});
                // As in every method here, the raw response message is returned, so the caller
                // reads the body and decides how to treat a non-success status.
                return ((System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage>)(func(Client, arguments)));
            }
        }
    }
}
#pragma warning restore
