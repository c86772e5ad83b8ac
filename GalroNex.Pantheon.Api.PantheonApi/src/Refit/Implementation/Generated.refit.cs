/*
 * Implements the payment, onboarding, order-services and one-time-code client interfaces by
 * handing every call to a Refit request builder. Each class keeps an HttpClient and an
 * IRequestBuilder, both set once by its constructor. Each method boxes its parameters into an
 * object array in declaration order and asks the builder for a delegate that matches a key string
 * and the parameter types. It then runs that delegate with the client and the array, and casts the
 * result to the declared task type. The URL, body, headers and response handling all live in that
 * delegate, not here. Many interface members have both a public and an explicit implementation,
 * and both copies pass the same key and types.
 */
using global::Newtonsoft.Json;
using global::System;
using global::System.Collections.Generic;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Net.Http;
using global::System.Net.Http.Headers;
using global::System.Text;
using global::System.Text.Json;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using global::GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using global::GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using global::Refit;

namespace Refit.Implementation {
    internal static partial class Generated
    {
        [ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class GalroNexPantheonApiPantheonApiServicesIPaymentApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IPaymentApi
        {
            /// <summary>
            /// Supplies the per-method delegates. It is readonly and assigned only in the
            /// constructor, so every call on an instance uses the same builder. The constructor
            /// accepts null, and a null builder only fails, with a NullReferenceException, on the
            /// first method call.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIPaymentApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Every delegate this class runs receives this same HttpClient, so its base
                // address, default headers and timeout apply to all payment calls. Nothing in this
                // class disposes it.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAvailableCardTypes(int? locationNumber, System.Threading.CancellationToken cancellationToken)
            {
                // The order here must match the Type array below and the interface's parameter
                // order. A null locationNumber is boxed as a null element rather than dropped, so
                // the array always has two entries.
                var arguments = new object[] { locationNumber, cancellationToken };
                // The builder finds the method by the key string together with the parameter
                // types, so both must stay in step with the interface declaration. The trailing
                // null means the target method has no generic type arguments.
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "ThcRy@gldmrck",[typeof(int?), typeof(System.Threading.CancellationToken)], null);
                // The delegate returns object. The cast assumes the builder produced a
                // Task<HttpResponseMessage> for this method and throws InvalidCastException if it
                // did not. The task goes straight back unawaited, so this method adds no handling
                // around the request.
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateHccSession(CreateHccSessionRequestDto content, System.Threading.CancellationToken cancellationToken)
            {
                // The request DTO comes first and the token second. The token is boxed like any
                // other argument, and the delegate reads it from its position in the array.
                var arguments = new object[] { content, cancellationToken };
                // The two-entry Type array mirrors the argument array one-to-one; a mismatch in
                // count or order would point the lookup at a different signature.
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "Exec>hataRhsteVyfsd@",[typeof(CreateHccSessionRequestDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> EditPaymentCard(EditPaymentCardRequestDto content)
            {
                // EditPaymentCard takes no CancellationToken, so the array holds only the DTO, and
                // callers cannot cancel this request through this method.
                var arguments = new object[] { content };
                // The one-entry Type array matches the single DTO argument, and null again means
                // no generic type arguments.
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "WPgtrbmntCjj>ySg@",[typeof(EditPaymentCardRequestDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        private partial class GalroNexPantheonApiPantheonApiServicesIOnBoardingApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi
        {
            /// <inheritdoc />
            Task<ApiResponse<IList<LanguageDto>>> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetLanguages(CancellationToken cancellationToken)
            {
                // This explicit implementation is reachable only through an IOnBoardingApi
                // reference. Like every member below, it uses this class's requestBuilder field
                // and Client property.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "ptOnexed@AsmsY@",[typeof(CancellationToken)], null);
                // Unlike the other onboarding calls, this one casts to
                // Task<ApiResponse<IList<LanguageDto>>>. The delegate must therefore deserialize
                // the body into a language list and wrap it with the response, and the cast fails
                // if the builder returns a raw HttpResponseMessage task instead.
                return (Task<ApiResponse<IList<LanguageDto>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetAllLanguages(CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                // This call has the same single CancellationToken parameter as GetLanguages, so
                // only the key string separates the two lookups. It returns the raw response,
                // leaving status checks and body parsing to the caller.
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "ptOnexed@AsmsOnboardingLanguaesmsY@",[typeof(CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetTitles()
            {
                // GetTitles has no parameters, so both the argument array and the Type array are
                // empty. The empty Type array is still passed so the lookup matches a
                // zero-parameter method.
                var arguments = new object[] { };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "ptOnexed@sriPTilgs@",new Type[] { }, null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.CreateTokenByAuthorizationCode(CreateTokenByCodeRequestDto loginAuthParams)
            {
                // loginAuthParams is the only element. Where its fields land in the request,
                // whether body, query or path, is decided inside the builder's delegate and not
                // here.
                var arguments = new object[] { loginAuthParams };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "CraemTk>yByAusrHnzatiold@",[typeof(CreateTokenByCodeRequestDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.ResetPassword(ResetPasswordDto resetPasswordData)
            {
                // ResetPassword, SendPasswordResetInstructions and
                // ValidateResetPasswordVerificationCode each take one DTO and no
                // CancellationToken, so each array holds exactly one element.
                var arguments = new object[] { resetPasswordData };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "ptOnexed@ResePW_ord@",[typeof(ResetPasswordDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.SendPasswordResetInstructions(SendResetPasswordInstructionRequestDto data)
            {
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "SnedPasswdRestInions@t@tructeydwordorsta@",[typeof(SendResetPasswordInstructionRequestDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.ValidateResetPasswordVerificationCode(ValidateVerificationCodeDto data)
            {
                // The caller gets back the HttpResponseMessage itself and has to inspect its
                // status code; this method does not look at the outcome.
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "VaridatResetPasswtiVericationCode@ationCodeDto@",[typeof(ValidateVerificationCodeDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetRegistrationStatus(string email, string captchaToken)
            {
                // Email comes first and captchaToken second, and both are strings. Because the two
                // parameters share a type, the Type array cannot catch a swapped order, so these
                // positions must match the interface declaration exactly.
                var arguments = new object[] { email, captchaToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "ptRistatusego@GetRgrtionSatusus@@",[typeof(string), typeof(string)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.VerifyCustomersEmail(SendEmailVerificationRequestDto data)
            {
                // This overload and the next share one key string. Only the Type array, one DTO
                // here versus a string plus a DTO there, lets the builder pick the right overload.
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "VrifyCtmersunlaierEmAureSedEmHatTokenn@ail@",[typeof(SendEmailVerificationRequestDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.VerifyCustomersEmail(string token, SendEmailVerificationRequestDto data)
            {
                // The token string comes before the DTO, matching the two-entry Type array.
                // Dropping typeof(string) from that array would make this lookup collide with the
                // one-parameter overload above.
                var arguments = new object[] { token, data };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "VrifyCtmersunlaierEmAureSedEmHatTokenn@ail@",[typeof(string), typeof(SendEmailVerificationRequestDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CheckVerificationCode(VerificationCodeDto data)
            {
                // This is the public, implicit implementation. Calls through an IOnBoardingApi
                // reference go to the explicit CheckVerificationCode further down instead, which
                // builds the same request.
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "Checeriticode@kVbussioatVed@",[typeof(VerificationCodeDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetProfile(string token, System.Threading.CancellationToken cancellationToken)
            {
                // The token is passed as a plain string argument. Whether it becomes a header, a
                // query value or part of the path is decided by the builder's delegate.
                var arguments = new object[] { token, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetPrfilsmsyok@le@",[typeof(string), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> RegisterProfile(string token, RegistrationProfileDto profile)
            {
                var arguments = new object[] { token, profile };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "Rgis9terPrfilsmosfileatfle@",[typeof(string), typeof(RegistrationProfileDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateProfile(string token, RegistrationProfileDto profile)
            {
                // RegisterProfile and UpdateProfile have identical parameter types (string,
                // RegistrationProfileDto), so the key string is the only thing that tells their
                // lookups apart.
                var arguments = new object[] { token, profile };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "UdtePfilepmsefileileatfle@",[typeof(string), typeof(RegistrationProfileDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UserHasContact(string token)
            {
                // The token is the only argument, so the argument array and the Type array each
                // have one entry.
                var arguments = new object[] { token };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "UreHntact@serHasConaco@",[typeof(string)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> RefreshToken(string token, CreateAccountResponseDto content)
            {
                // The token and the content DTO are passed in declaration order, and the Type
                // array lists string before CreateAccountResponseDto to match.
                var arguments = new object[] { token, content };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "Rfeh9shTo@kenkterepoDtoaccuntDto@nt@",[typeof(string), typeof(CreateAccountResponseDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetRegistrationProductPlans(string token, ProductTypeDto productType, System.Threading.CancellationToken cancellationToken)
            {
                // Three arguments: token, productType and cancellationToken. ProductTypeDto is
                // boxed like the rest, and the three-entry Type array must list the types in the
                // same order.
                var arguments = new object[] { token, productType, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetGRgsi9tranProdoductPuaPlans@ct@@",[typeof(string), typeof(ProductTypeDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetRegistrationExternalUrl(RegistrationParamsRequestDto registrationParamsRequest, System.Threading.CancellationToken cancellationToken)
            {
                // No separate token string here: the registration parameters DTO and the
                // CancellationToken are the only inputs.
                var arguments = new object[] { registrationParamsRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetGRgsi9tratmExternlalUtolrlstional@l@strtquesnT@RapaWadegisrtioParasRequewestDto@DgisterPamarmsRequawastDp@",[typeof(RegistrationParamsRequestDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> SetProfileCountry(string token, CountryRequestDto countryRequest, System.Threading.CancellationToken cancellationToken)
            {
                // The token, the country DTO and the CancellationToken fill the three slots, in
                // the same order as the Type array.
                var arguments = new object[] { token, countryRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "StPrList>rofileCountry@ouquemRqn@",[typeof(string), typeof(CountryRequestDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetLoginUrl(LoginAuthParamsDto loginAuthParams, CancellationToken cancellationToken)
            {
                // GetLoginUrl has only this explicit implementation, so it can be called only
                // through an IOnBoardingApi reference, not on the concrete class.
                var arguments = new object[] { loginAuthParams, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetGLoginl@>iringolguto@LsrlodsfnukraAlognin.AauPostLogigatarnull) metrPostLoginAmatams@ocginPa@",[typeof(LoginAuthParamsDto), typeof(CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.CheckVerificationCode(VerificationCodeDto data)
            {
                // This uses the same key and types as the public CheckVerificationCode, so both
                // entry points build identical requests. Any change to one copy should be mirrored
                // in the other, or interface callers and concrete-type callers will send different
                // requests.
                var arguments = new object[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "Checeriticode@kVbussioatVed@",[typeof(VerificationCodeDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetProfile(string token, System.Threading.CancellationToken cancellationToken)
            {
                // This is the interface-side twin of the public GetProfile above, with the same
                // key, argument order and types.
                var arguments = new object[] { token, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetPrfilsmsyok@le@",[typeof(string), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.RegisterProfile(string token, RegistrationProfileDto profile)
            {
                // Mirrors the public RegisterProfile; the token stays first and the profile DTO
                // second in both arrays.
                var arguments = new object[] { token, profile };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "Rgis9terPrfilsmosfileatfle@",[typeof(string), typeof(RegistrationProfileDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.UpdateProfile(string token, RegistrationProfileDto profile)
            {
                // Mirrors the public UpdateProfile, and again only the key string distinguishes it
                // from RegisterProfile.
                var arguments = new object[] { token, profile };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "UdtePfilepmsefileileatfle@",[typeof(string), typeof(RegistrationProfileDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.UserHasContact(string token)
            {
                // Interface-side copy of UserHasContact with the single token argument.
                var arguments = new object[] { token };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "UreHntact@serHasConaco@",[typeof(string)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.RefreshToken(string token, CreateAccountResponseDto content)
            {
                // Interface-side copy of RefreshToken; the argument and type order must match the
                // public copy.
                var arguments = new object[] { token, content };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "Rfeh9shTo@kenkterepoDtoaccuntDto@nt@",[typeof(string), typeof(CreateAccountResponseDto)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetRegistrationProductPlans(string token, ProductTypeDto productType, System.Threading.CancellationToken cancellationToken)
            {
                // Interface-side copy of GetRegistrationProductPlans, carrying the same three
                // arguments in the same order.
                var arguments = new object[] { token, productType, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetGRgsi9tranProdoductPuaPlans@ct@@",[typeof(string), typeof(ProductTypeDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.GetRegistrationExternalUrl(RegistrationParamsRequestDto registrationParamsRequest, System.Threading.CancellationToken cancellationToken)
            {
                // Interface-side copy of GetRegistrationExternalUrl, with the DTO first and the
                // token second.
                var arguments = new object[] { registrationParamsRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetGRgsi9tratmExternlalUtolrlstional@l@strtquesnT@RapaWadegisrtioParasRequewestDto@DgisterPamarmsRequawastDp@",[typeof(RegistrationParamsRequestDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOnBoardingApi.SetProfileCountry(string token, CountryRequestDto countryRequest, System.Threading.CancellationToken cancellationToken)
            {
                // Interface-side copy of SetProfileCountry, with three arguments matching the
                // three-entry Type array.
                var arguments = new object[] { token, countryRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "StPrList>rofileCountry@ouquemRqn@",[typeof(string), typeof(CountryRequestDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <summary>
        /// These attributes keep the class out of coverage reports, mark it as non-user code so the
        /// debugger steps over it, and hide it from editor completion.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIOrderServicesApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IOrderServicesApi
        {
            /// <summary>
            /// Set once in the constructor; both catalog and enquiry lookups, in their public and
            /// explicit copies, go through it.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIOrderServicesApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The client passed here is used for every request of this class.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetOrderServicesCatalog(System.Threading.CancellationToken cancellationToken)
            {
                // The CancellationToken is the only argument, and the one-entry Type array lets
                // the builder match the catalog method.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GGetOtaed@rdservicesServicesCtaatralog@log@",[typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> SubmitServicesEnquiry(OrderServicesEnquiryDto enquiry, System.Threading.CancellationToken cancellationToken)
            {
                // The enquiry DTO comes first and the token second, mirrored by the Type array.
                var arguments = new object[] { enquiry, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "SubmsttitServisvicesEneqnquiryryDto@yiD@",[typeof(OrderServicesEnquiryDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOrderServicesApi.GetOrderServicesCatalog(System.Threading.CancellationToken cancellationToken)
            {
                // Interface calls land here rather than on the public method above; the key and
                // types are the same, so both build the same request.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GGetOtaed@rdservicesServicesCtaatralog@log@",[typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOrderServicesApi.SubmitServicesEnquiry(OrderServicesEnquiryDto enquiry, System.Threading.CancellationToken cancellationToken)
            {
                // The explicit copy of SubmitServicesEnquiry repeats the public one exactly; keep
                // the two in step.
                var arguments = new object[] { enquiry, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "SubmsttitServisvicesEneqnquiryryDto@yiD@",[typeof(OrderServicesEnquiryDto), typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }

        /// <summary>
        /// These are the same coverage, debugger and editor-visibility attributes as on the other
        /// classes.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesIOtpApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IOtpApi
        {
            /// <summary>
            /// Holds the builder for the one OTP method and is assigned only in the constructor.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { get; }

            /// <inheritdoc />
            public GalroNexPantheonApiPantheonApiServicesIOtpApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The client is stored as given, and the constructor does no null check.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetOtp(System.Threading.CancellationToken cancellationToken)
            {
                // The single CancellationToken is boxed into a one-element array, matching the
                // one-entry Type array.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetGetp>Oto@",[typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> GalroNex.Pantheon.Api.PantheonApi.Services.IOtpApi.GetOtp(System.Threading.CancellationToken cancellationToken)
            {
                // Callers holding an IOtpApi reference reach this explicit copy, which passes the
                // same key and types as the public GetOtp, so both paths produce the same request.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetGetp>Oto@",[typeof(System.Threading.CancellationToken)], null);
                return (Task<HttpResponseMessage>)func(Client, arguments);
            }
        }
    }
}
