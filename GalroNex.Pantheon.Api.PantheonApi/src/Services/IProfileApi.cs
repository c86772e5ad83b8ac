/*
 * Declares Refit calls on the signed-in user's profile: current context, centres, reading and
 * deleting the profile, password and email changes, sign-in verification and security preferences.
 * The /Profiles/my routes carry no user id in the path or query, so these arguments do not choose
 * which profile is meant.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IProfileApi
    {
        [Get("/Profiles/my/currentcontext")]
        Task<HttpResponseMessage> GetMyCurrentContext();
        
        [Get("/Profiles/my/centres")]
        Task<HttpResponseMessage> GetCentres();
        
        [Get("/Profiles/my")]
        Task<HttpResponseMessage> GetMyProfile(CancellationToken cancellationToken = default);
        
        [Post("/Profiles/changePassword")]
        Task<HttpResponseMessage> ChangePassword([Body] ChangePasswordRequestDto request);
        
        [Post("/Profiles/changeEmail")]
        Task<HttpResponseMessage> ChangeEmail([Body] ChangeEmailRequestDto request);
        
        [Post("/Profiles/verifySignIn")]
        Task<HttpResponseMessage> VerifySignIn([Body] VerifySignInRequestDto request);
        
        /// <summary>
        /// DELETE with no arguments and no cancellation token.
        /// </summary>
        [Delete("/Profiles/my")]
        Task<HttpResponseMessage> DeleteUserProfile();

        [Get("/Profiles/my/security-preferences")]
        Task<HttpResponseMessage> GetSecurityPreferences(CancellationToken cancellationToken = default);

        /// <summary>
        /// The enum fills the path segment through Refit's URL formatter. If its members are
        /// renamed, the URL changes unless they carry EnumMember values.
        /// </summary>
        [Get("/Profiles/security-preferences/{service}/external-url")]
        Task<HttpResponseMessage> GetSecurityPreferenceExternalUrl(
            ServiceUpdateTypeDto service);
        
        [Put("/Profiles/security-preferences/verification-method")]
        Task<HttpResponseMessage> ChangePreferredVerificationMethod(
            [Body] ChangeVerificationMethodRequestDto request);
    }
}
