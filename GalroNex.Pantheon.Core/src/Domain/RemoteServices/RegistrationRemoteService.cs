/*
 * Wraps the onboarding API for the registration flow: checking an email's registration status,
 * email verification and codes, registering, reading and updating a profile, contact info, token
 * refresh, product plans, the external registration URL and the profile country. Each method
 * passes a lambda for one API call to the inherited ExecuteAsync, along with a ResponseStatus
 * value. Some methods return the API's DTO as it is. Others pass a MapperFunctions converter, or
 * map the result themselves, to produce a model type. Configuration and the current culture are
 * read only when building the external registration URL request.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Security;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Models.Profile;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class RegistrationRemoteService : DataManagerBase, IRegistrationRemoteService
    {
        private readonly IOnBoardingApi _api;
        private readonly IConfiguration _configuration;

        /// <summary>
        /// The execution policy and exception handler go only to the base class. This class keeps
        /// just the API client and the configuration.
        /// </summary>
        public RegistrationRemoteService(IOnBoardingApi onBoardingApi,
                                     IConfiguration configuration,
                                     IExecutionPolicy executionPolicy,
                                     IExceptionHandler exceptionHandler)
            : base(executionPolicy, 
                  exceptionHandler)
        {
            _api = onBoardingApi;
            _configuration = configuration;
        }

        /// <summary>
        /// The email and token are passed straight to the API. The string status in the DTO is
        /// converted to the RegistrationStatus enum after the call.
        /// </summary>
        public async Task<ResponseData<RegistrationStatus>> CheckEmail(string email, string token)
        {
            var result = await ExecuteAsync<RegistrationStatusDto>(() => _api.GetRegistrationStatus(email, token),
                                       ResponseStatus.ServiceResultRegistrationStatus);

            // Enum.Parse ignores letter case, so a status differing from a member name only in
            // case still matches. Parsing runs outside ExecuteAsync, so a null or unknown status
            // string throws ArgumentNullException or ArgumentException to the caller. A success is
            // always reported as 200, whatever the API returned. A failure keeps the status code
            // and message.
            return result.IsSuccessful
                        ? new ResponseData<RegistrationStatus>((RegistrationStatus)System.Enum.Parse(typeof(RegistrationStatus), result.Data.RegistrationStatus, true), (int)HttpStatusCode.OK)
                        : new ResponseData<RegistrationStatus>(result.StatusCode, result.Message);
        }

        /// <summary>
        /// A null or empty authToken picks the anonymous overload, whose request has no
        /// OtpLinkType. Any other value picks the authenticated overload and sets OtpLinkType to
        /// VerificationCode.
        /// </summary>
        public async Task<ResponseData<OtpSettingsDto>> VerifyCustomersEmail(string email, bool resendEmail, string authToken = "")
        {
            return await ExecuteAsync<OtpSettingsDto>(() => string.IsNullOrEmpty(authToken)
                        ? _api.VerifyCustomersEmail(new SendEmailVerificationRequestDto() { Email = email, ResendEmail = resendEmail })
                        : _api.VerifyCustomersEmail(authToken, new SendEmailVerificationRequestDto()
                        {
                            Email = email,
                            ResendEmail = resendEmail,
                            OtpLinkType = OtpLinkTypeDto.VerificationCode
                        }), ResponseStatus.ServiceResultVerifyEmail);
        }

        /// <summary>
        /// Reports under the same ServiceResultVerifyEmail status as VerifyCustomersEmail. The
        /// token DTO is returned without mapping.
        /// </summary>
        public async Task<ResponseData<RegistrationTokenResponseDto>> CheckVerificationCode(string email, string verificationCode)
        {
            return await ExecuteAsync<RegistrationTokenResponseDto>(() => _api.CheckVerificationCode(new VerificationCodeDto
            {
                Email = email,
                VerificationCode = verificationCode
            }), ResponseStatus.ServiceResultVerifyEmail);
        }

        /// <summary>
        /// The profile is converted to its DTO before the call. The API's reply is mapped to a
        /// TokenResponse rather than back to a profile.
        /// </summary>
        public async Task<ResponseData<TokenResponse>> RegisterProfile(RegistrationProfile profile, string token)
        {
            return await ExecuteAsync(() => _api.RegisterProfile(token, profile.ToRegistrationProfileDto()),
                                    MapperFunctions.ToTokenResponse,
                                    ResponseStatus.ServiceResultGeneric);
        }

        /// <summary>
        /// The cancellation token is forwarded to the API call.
        /// </summary>
        public async Task<ResponseData<RegistrationProfile>> GetProfile(string token, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _api.GetProfile(token, cancellationToken),
                                      MapperFunctions.ToRegistrationProfile,
                                      ResponseStatus.ServiceResultGetProfile);
        }

        /// <summary>
        /// Uses the same ToRegistrationProfile mapper as GetProfile, so the caller gets the profile
        /// as the API stored it.
        /// </summary>
        public async Task<ResponseData<RegistrationProfile>> UpdateProfile(RegistrationProfile profile, string token)
        {
            return await ExecuteAsync(() => _api.UpdateProfile(token, profile.ToRegistrationProfileDto()),
                                      MapperFunctions.ToRegistrationProfile,
                                      ResponseStatus.ServiceResultUpdateProfile);
        }

        /// <summary>
        /// The UserHasContact reply is mapped to a CreateAccountResponse.
        /// </summary>
        public async Task<ResponseData<CreateAccountResponse>> GetUserContactInfo(string token)
        {
            return await ExecuteAsync(() => _api.UserHasContact(token),
                                      MapperFunctions.ToCreateAccountResponse,
                                      ResponseStatus.ServiceResultGeneric);
        }

        /// <summary>
        /// The account and contact IDs are sent wrapped in a CreateAccountResponseDto. The new
        /// token comes back through ToTokenResponse.
        /// </summary>
        public async Task<ResponseData<TokenResponse>> RefreshToken(string token, string accountId, string contactId)
        {
            return await ExecuteAsync(() => _api.RefreshToken(token, new CreateAccountResponseDto()
                                            { AccountId = accountId, ContactId = contactId }),
                                      MapperFunctions.ToTokenResponse,
                                      ResponseStatus.ServiceResultGeneric);
        }

        /// <summary>
        /// The model ProductType is converted to its DTO form before the request.
        /// </summary>
        public async Task<ResponseData<ProductPlanResponse>> GetRegistrationProductPlans(string token,
                                                                                          ProductType productType,
                                                                                          CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _api.GetRegistrationProductPlans(token,
                                                                             productType.ToProductTypeDto(),
                                                                             cancellationToken),
                                      MapperFunctions.ToProductPlanResponse,
                                      ResponseStatus.ServiceResultGeneric);
        }

        /// <summary>
        /// CodeChallengeMethod is Plain, so codeChallenge is sent exactly as given. Both
        /// CallbackUrl and RedirectUrl come from the same "authorization.callback" key. Language is
        /// the current culture's name.
        /// </summary>
        public async Task<ResponseData<string>> GetRegistrationExternalUrl(string codeChallenge, string state, CancellationToken cancellationToken = default)
        {
            var response = await ExecuteAsync<RegistrationUrlDto>(() => _api.GetRegistrationExternalUrl(new RegistrationParamsRequestDto()
            {
                CodeChallenge = codeChallenge,
                State = state,
                CodeChallengeMethod = CodeChallengeMethod.Plain,
                CallbackUrl = _configuration.GetString("authorization.callback"),
                RedirectUrl = _configuration.GetString("authorization.callback"),
                Language = Translator.Instance.CurrentCultureInfo.Name
            }, cancellationToken), ResponseStatus.ServiceResultGeneric);

            // If the call returned no Data, the null-conditional passes null as the URL into
            // MapResponse.
            return MapResponse(response, response.Data?.RegistrationUrl);
        }

        /// <summary>
        /// Unlike the other profile methods, this one maps the result with ToProfile into a
        /// Profile, not a RegistrationProfile.
        /// </summary>
        public async Task<ResponseData<Profile>> SetProfileCountry(string countryIsoCode, string token, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _api.SetProfileCountry(token, new CountryRequestDto()
            {
                CountryIsoCode = countryIsoCode
            }, cancellationToken), MapperFunctions.ToProfile, ResponseStatus.ServiceResultGeneric);
        }
    }
}
