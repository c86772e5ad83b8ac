/*
 * Declares the registration calls: checking an email, email verification with optional resend,
 * code checking, reading, updating and registering a RegistrationProfile, fetching contact info,
 * refreshing a token, listing plans, getting an external URL, and setting the profile country.
 * Most calls take a token string. CheckVerificationCode and GetRegistrationExternalUrl take none.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Security;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Models.Profile;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IRegistrationRemoteService
{
    Task<ResponseData<RegistrationStatus>> CheckEmail(string email, string token);

    /// <summary>
    /// resendEmail is required, and authToken is optional.
    /// </summary>
    Task<ResponseData<OtpSettingsDto>> VerifyCustomersEmail(string email, bool resendEmail, string authToken = "");

    /// <summary>
    /// Takes only the email and the code, and returns a RegistrationTokenResponseDto.
    /// </summary>
    Task<ResponseData<RegistrationTokenResponseDto>> CheckVerificationCode(string email, string verificationCode);

    Task<ResponseData<RegistrationProfile>> GetProfile(string token, CancellationToken cancellationToken = default);

    Task<ResponseData<RegistrationProfile>> UpdateProfile(RegistrationProfile profile, string token);

    Task<ResponseData<TokenResponse>> RegisterProfile(RegistrationProfile profile, string token);

    Task<ResponseData<CreateAccountResponse>> GetUserContactInfo(string token);

    /// <summary>
    /// Takes accountId and contactId alongside the token and returns a TokenResponse, the same type
    /// RegisterProfile returns.
    /// </summary>
    Task<ResponseData<TokenResponse>> RefreshToken(string token, string accountId, string contactId);

    Task<ResponseData<ProductPlanResponse>> GetRegistrationProductPlans(string token, ProductType productType,
        CancellationToken cancellationToken = default);

    Task<ResponseData<string>> GetRegistrationExternalUrl(string codeChallenge, string state,
         CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the Profile model, written fully qualified, rather than a RegistrationProfile.
    /// </summary>
    Task<ResponseData<Models.Models.Profile.Profile>> SetProfileCountry(string countryIsoCode, string token, CancellationToken cancellationToken = default);
}
