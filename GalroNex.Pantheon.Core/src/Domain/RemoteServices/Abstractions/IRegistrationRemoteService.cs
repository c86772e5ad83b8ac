/*
 * Declares the registration flow calls. It checks an email with a token, sends or resends a
 * verification email, and checks a verification code for a RegistrationTokenResponseDto. It then
 * reads, updates and registers a RegistrationProfile, reads contact info and refreshes a token.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IRegistrationRemoteService
    {
        Task<ResponseData<RegistrationStatus>> CheckEmail(string email, string token);

        Task<ResponseData> VerifyCustomersEmail(string email, bool resendEmail);

        Task<ResponseData<RegistrationTokenResponseDto>> CheckVerificationCode(
            string email,
            string verificationCode);

        Task<ResponseData<RegistrationProfile>> GetProfile(
            string token,
            System.Threading.CancellationToken cancellationToken = default);

        Task<ResponseData<RegistrationProfile>> UpdateProfile(RegistrationProfile profile, string token);
        Task<ResponseData<TokenResponseDto>> RegisterProfile(RegistrationProfile profile, string token);
        Task<ResponseData<CreateAccountResponseDto>> GetUserContactInfo(string token);
        /// <summary>
        /// Takes account and contact ids along with the token string and returns a
        /// TokenResponseDto.
        /// </summary>
        Task<ResponseData<TokenResponseDto>> RefreshToken(string token, string accountId, string contactId);
    }
}
