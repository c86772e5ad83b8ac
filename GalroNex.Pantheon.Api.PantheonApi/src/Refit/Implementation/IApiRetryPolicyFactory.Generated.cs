/*
 * Turns calls on four service interfaces (payment, permissions, phone numbers and policies) into
 * HTTP requests through Refit. Each nested class holds an HttpClient and a Refit IRequestBuilder.
 * Each method works the same way: it packs its parameters into an object array in declaration
 * order, asks the builder for the request function matching the method name and parameter types,
 * runs that function against Client, and casts the result to a task of the raw
 * HttpResponseMessage. Per instance, only the client and builder carry over between calls, so
 * methods may be called in any order once the instance is constructed.
 */
namespace Refit.Implementation
{
    internal static partial class Generated
    {
        private partial class GalroNexPantheonApiPantheonApiServicesIPaymentApi: global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi
        {
            /// <summary>
            /// This public member runs when the instance is held as its own class type. A call
            /// through IPaymentApi goes instead to the explicit implementation of the same name
            /// further down, which builds an identical request. Both values travel in one arguments
            /// array, and Refit reads the interface declaration to decide which one goes into the
            /// URL and which one goes into the body.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> AddCardBillingAddress(string cardId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CardBillingAddressInfoDto billingAddress)
            {
                // The request function reads this array by position, so the order must follow the
                // parameter list: slot 0 is cardId and slot 1 is billingAddress. A null address is
                // kept as a null element rather than dropped, so the length stays two.
                var arguments = new object[] { cardId, billingAddress };
                // The name and the Type array together pick the interface method whose attributes
                // describe the request. The types must match the declaration exactly and in the
                // same order, because that is what tells apart overloads sharing a name.
                var func = requestBuilder.BuildRestResultFuncForMethod("AddCardBillingAddress", new global::System.Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CardBillingAddressInfoDto) } );
                // The builder returns an untyped object, so this explicit cast restores the
                // Task<HttpResponseMessage> the interface promises. Any other result type would
                // throw InvalidCastException at this cast.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> AddPaymentCard(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto content)
            {
                // The single request object gives a one-element array. The signature carries no
                // CancellationToken, so callers cannot cancel this request through the method.
                var arguments = new object[] { content };
                var func = requestBuilder.BuildRestResultFuncForMethod("AddPaymentCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// This method's only parameter is the cancellation token, yet it is still passed
            /// positionally like any other argument.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetDefaultCentresPaymentMethods(global::System.Threading.CancellationToken cancellationToken)
            {
                // Refit recognises a CancellationToken parameter and uses it to cancel the send
                // rather than placing it into the request.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDefaultCentresPaymentMethods", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Takes four arguments of mixed kinds: a bool, an enum value, a nullable int and the
            /// token, each of which is boxed into the object array.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetAvailablePaymentMethods(bool isCompany, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto locationType, int? centreNumber, global::System.Threading.CancellationToken cancellationToken)
            {
                // For example, with isCompany true, centreNumber null and a token, the array is {
                // true, locationType, null, token }: four slots lined up with the four Type
                // entries. A null centreNumber becomes a null reference, not zero.
                var arguments = new object[] { isCompany, locationType, centreNumber, cancellationToken };
                // The entry must be typeof(int?) rather than typeof(int) to match the declared
                // parameter. With the non-nullable type, the lookup would no longer describe
                // GetAvailablePaymentMethods as declared.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailablePaymentMethods", new global::System.Type[] { typeof(bool), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto), typeof(int?), typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SetPrimaryPaymentCard(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetPrimaryPaymentDto content)
            {
                // The request DTO is the only element, so the whole payload rides in slot 0.
                var arguments = new object[] { content };
                var func = requestBuilder.BuildRestResultFuncForMethod("SetPrimaryPaymentCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetPrimaryPaymentDto) } );
                // The task completes with whatever response the server returned, and the caller
                // reads its status and content.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPaymentMethods(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto paymentMethodsRequest, global::System.Threading.CancellationToken cancellationToken)
            {
                // The request DTO comes first and the token second, which mirrors the parameter
                // order the Type array states next.
                var arguments = new object[] { paymentMethodsRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethods", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto), typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// This lookup takes three parameters. For example, a type value and id "abc" give {
            /// type, "abc", token }.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPaymentMethod(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodTypeDto paymentMethodType, string id, global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { paymentMethodType, id, cancellationToken };
                // The enum type sits first in the Type array, so reordering the parameters on the
                // interface would require reordering both arrays here.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethod", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodTypeDto), typeof(string), typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SetDefaultCentresPaymentMethods(global::System.Collections.Generic.IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetDefaultCentresPaymentMethodRequestDto> setDefaultCentresPaymentMethodRequestDtos)
            {
                // The whole sequence occupies one slot as a single object and is not expanded into
                // separate arguments. For example, a list of three DTOs still yields a one-element
                // array, and an empty sequence passes through unchanged.
                var arguments = new object[] { setDefaultCentresPaymentMethodRequestDtos };
                // The entry names the declared IEnumerable<...> type, not the runtime collection,
                // because matching is against the parameter as declared. Passing a List or an
                // array at the call site changes nothing here.
                var func = requestBuilder.BuildRestResultFuncForMethod("SetDefaultCentresPaymentMethods", new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetDefaultCentresPaymentMethodRequestDto>) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeletePaymentCard(string cardId, bool isPreview)
            {
                // isPreview false is boxed as a bool false, so the array always holds two slots,
                // whatever the flag's value.
                var arguments = new object[] { cardId, isPreview };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeletePaymentCard", new global::System.Type[] { typeof(string), typeof(bool) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPrimaryPersonalPaymentMethod(global::System.Threading.CancellationToken cancellationToken)
            {
                // The token is the only argument, so the request carries no caller-supplied data
                // beyond what the interface attributes define.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPrimaryPersonalPaymentMethod", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPaymentCardAddressOptions(string cardId)
            {
                // A null cardId is stored as a null element and left to Refit's request building.
                var arguments = new object[] { cardId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentCardAddressOptions", new global::System.Type[] { typeof(string) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// This explicit implementation runs when callers hold the object as IPaymentApi. No
            /// public member of this name appears in the class, so this call is reachable only
            /// through the interface.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.GetAvailableCardTypes(int? locationNumber, global::System.Threading.CancellationToken cancellationToken)
            {
                // A null locationNumber stays a null element in slot 0, and the token sits in slot
                // 1.
                object[] arguments = new object[] { locationNumber, cancellationToken };
                // The delegate type is spelled out here: it takes the client and the argument
                // array and returns the result as object.
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableCardTypes", new global::System.Type[] { typeof(int?), typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The request DTO and the token are packed in that order to match the two Type entries
            /// below.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.CreateHccSession(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CreateHccSessionRequestDto content, global::System.Threading.CancellationToken cancellationToken)
            {
                object[] arguments = new object[] { content, cancellationToken };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("CreateHccSession", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CreateHccSessionRequestDto), typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Like GetAvailableCardTypes, this is reachable only through IPaymentApi, and it takes
            /// no token.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.EditPaymentCard(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.EditPaymentCardRequestDto content)
            {
                object[] arguments = new object[] { content };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("EditPaymentCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.EditPaymentCardRequestDto)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Builds the same request as the public AddCardBillingAddress above. The two bodies
            /// must change together, because which one runs depends only on the static type the
            /// caller holds.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.AddCardBillingAddress(string cardId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CardBillingAddressInfoDto billingAddress)
            {
                object[] arguments = new object[] { cardId, billingAddress };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("AddCardBillingAddress", new global::System.Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.CardBillingAddressInfoDto)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// This is the interface-side twin of the public AddPaymentCard, with a one-element
            /// array and no token.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.AddPaymentCard(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto content)
            {
                object[] arguments = new object[] { content };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("AddPaymentCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.AddPaymentCardRequestDto)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// This is the interface-side twin of GetDefaultCentresPaymentMethods, and the token is
            /// again its only argument.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.GetDefaultCentresPaymentMethods(global::System.Threading.CancellationToken cancellationToken)
            {
                object[] arguments = new object[] { cancellationToken };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetDefaultCentresPaymentMethods", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Callers of IPaymentApi.GetAvailablePaymentMethods land here. The four-slot array and
            /// the four Type entries must stay aligned with the public version above.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.GetAvailablePaymentMethods(bool isCompany, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto locationType, int? centreNumber, global::System.Threading.CancellationToken cancellationToken)
            {
                object[] arguments = new object[] { isCompany, locationType, centreNumber, cancellationToken };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetAvailablePaymentMethods", new global::System.Type[] { typeof(bool), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto), typeof(int?), typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The request DTO is passed as the single argument, just as in the public
            /// SetPrimaryPaymentCard.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.SetPrimaryPaymentCard(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetPrimaryPaymentDto content)
            {
                object[] arguments = new object[] { content };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("SetPrimaryPaymentCard", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetPrimaryPaymentDto)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The request DTO and the token are packed in declaration order for the interface form
            /// of GetPaymentMethods.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.GetPaymentMethods(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto paymentMethodsRequest, global::System.Threading.CancellationToken cancellationToken)
            {
                object[] arguments = new object[] { paymentMethodsRequest, cancellationToken };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethods", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.GetPaymentMethodsRequestDto), typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The three parameters keep the order type, id, token, identical to the public
            /// GetPaymentMethod.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.GetPaymentMethod(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodTypeDto paymentMethodType, string id, global::System.Threading.CancellationToken cancellationToken)
            {
                object[] arguments = new object[] { paymentMethodType, id, cancellationToken };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethod", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodTypeDto), typeof(string), typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// As in the public version, the sequence occupies one slot and its Type entry names
            /// the declared IEnumerable type.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.SetDefaultCentresPaymentMethods(global::System.Collections.Generic.IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetDefaultCentresPaymentMethodRequestDto> setDefaultCentresPaymentMethodRequestDtos)
            {
                object[] arguments = new object[] { setDefaultCentresPaymentMethodRequestDtos };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("SetDefaultCentresPaymentMethods", new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.SetDefaultCentresPaymentMethodRequestDto>)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// cardId and isPreview are boxed into two slots, matching typeof(string) and
            /// typeof(bool).
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.DeletePaymentCard(string cardId, bool isPreview)
            {
                object[] arguments = new object[] { cardId, isPreview };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("DeletePaymentCard", new global::System.Type[] { typeof(string), typeof(bool)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The interface form of GetPrimaryPersonalPaymentMethod also passes only the token.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.GetPrimaryPersonalPaymentMethod(global::System.Threading.CancellationToken cancellationToken)
            {
                object[] arguments = new object[] { cancellationToken };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetPrimaryPersonalPaymentMethod", new global::System.Type[] { typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The interface form of GetPaymentCardAddressOptions passes cardId alone and takes no
            /// token.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi.GetPaymentCardAddressOptions(string cardId)
            {
                object[] arguments = new object[] { cardId };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentCardAddressOptions", new global::System.Type[] { typeof(string)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        
        /// <summary>
        /// This is the Refit client for IPermissionsApi. ExcludeFromCodeCoverage keeps it out of
        /// coverage reports, DebuggerNonUserCode lets the debugger step over it, and
        /// EditorBrowsable Never hides it from IntelliSense listings.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIPermissionsApi: global::GalroNex.Pantheon.Api.PantheonApi.Services.IPermissionsApi
        {
            /// <summary>
            /// This builder is shared by every call on this instance, and it turns a method name
            /// plus parameter types into a request function.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Every request made by this instance is sent through this client, so whatever base
            /// address and handlers it carries apply to all calls.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores both values as given, with no null checks. A null builder therefore fails
            /// only when a method is first called, with a NullReferenceException.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIPermissionsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// The method has no parameters, so both arrays are empty, and the name with a
            /// zero-length Type array is enough to identify the interface method.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPermissions()
            {
                // A zero-length array still has to be passed, because the request function always
                // expects an arguments array.
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPermissions", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Calls through IPermissionsApi run this explicit version, which builds the same
            /// parameterless request as the public one above.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPermissionsApi.GetPermissions()
            {
                object[] arguments = new object[] { };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetPermissions", new global::System.Type[] { } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIPhoneNumbersApi: global::GalroNex.Pantheon.Api.PantheonApi.Services.IPhoneNumbersApi
        {
            /// <summary>
            /// This builder is held for the lifetime of the phone-numbers client and used on every
            /// call.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// This is the client the phone-number requests go through.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Like the permissions client, this constructor assigns without checks.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIPhoneNumbersApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Takes no parameters and no token, so the lookup relies on the name alone.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetAvailableDialingCodes()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableDialingCodes", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ValidatePhoneNumber(global::GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers.ValidatePhoneNumberDto data, global::System.Threading.CancellationToken cancellationToken)
            {
                // The DTO goes in slot 0 and the token in slot 1, and Refit takes the token out of
                // the request data.
                var arguments = new object[] { data, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidatePhoneNumber", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers.ValidatePhoneNumberDto), typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// purpose is a plain int and no token is taken. For example, purpose 2 with "GB" gives
            /// { 2, "GB" }.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetFormattedSalePhoneNumber(int purpose, string countryIsoCode)
            {
                // The int is boxed, so slot 0 holds an object whose runtime type is Int32, which
                // matches typeof(int) in the Type array.
                var arguments = new object[] { purpose, countryIsoCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFormattedSalePhoneNumber", new global::System.Type[] { typeof(int), typeof(string) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// This interface-side version must produce the same empty-argument request as the
            /// public GetAvailableDialingCodes.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPhoneNumbersApi.GetAvailableDialingCodes()
            {
                object[] arguments = new object[] { };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetAvailableDialingCodes", new global::System.Type[] { } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Calls on IPhoneNumbersApi.ValidatePhoneNumber arrive here, and the argument order
            /// matches the public twin.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPhoneNumbersApi.ValidatePhoneNumber(global::GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers.ValidatePhoneNumberDto data, global::System.Threading.CancellationToken cancellationToken)
            {
                object[] arguments = new object[] { data, cancellationToken };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("ValidatePhoneNumber", new global::System.Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers.ValidatePhoneNumberDto), typeof(global::System.Threading.CancellationToken)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Both the int and the string are packed exactly as in the public
            /// GetFormattedSalePhoneNumber, and the two versions should change together.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IPhoneNumbersApi.GetFormattedSalePhoneNumber(int purpose, string countryIsoCode)
            {
                object[] arguments = new object[] { purpose, countryIsoCode };
                global::System.Func<System.Net.Http.HttpClient, object[], object> func = requestBuilder.BuildRestResultFuncForMethod("GetFormattedSalePhoneNumber", new global::System.Type[] { typeof(int), typeof(string)} );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class GalroNexPantheonApiPantheonApiServicesIPoliciesApi: global::GalroNex.Pantheon.Api.PantheonApi.Services.IPoliciesApi
        {
            /// <summary>
            /// The policies client keeps the same builder field as its siblings and uses it on
            /// every call.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Each policy request goes through this client.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores the client and the builder as given, so calls made later use exactly these
            /// two objects.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIPoliciesApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Each policy method here takes only a token. The result is the untyped response task,
            /// so the caller reads the link or document from the response content.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetBookingCancellationTermsLink(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBookingCancellationTermsLink", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Same single-token pattern as the method above, differing only in the method name
            /// passed to the builder.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetTermsAndConditions(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTermsAndConditions", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// Here too the token is the only argument, and its name alone selects the interface
            /// method.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPrivacyPolicy(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPrivacyPolicy", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// The token is the only argument, and the method name picks the interface declaration.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCookiePolicy(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCookiePolicy", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }

            /// <summary>
            /// GetHouseRules takes the country code first, then the paging request, then the token.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetHouseRules(string countryIsoCode, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.PagedRequestDto pagedRequest, global::System.Threading.CancellationToken cancellationToken)
            {
                // For example, a country code "GB" with a paging object gives { "GB",
                // pagedRequest, token }. A null paging object stays a null element in slot 1.
                var arguments = new object[] { countryIsoCode, pagedRequest, cancellationToken };
                // The Type entries follow the same order, string then PagedRequestDto then
                // CancellationToken, and must track any change to the interface signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetHouseRules", new global::System.Type[] { typeof(string), typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.PagedRequestDto), typeof(global::System.Threading.CancellationToken) } );
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
#nullable restore
