/*
 * Declares profile operations: current context, centres, profile details, password and email
 * changes, sign-in verification, profile deletion, and security preferences. No member takes a
 * user or profile id, so the target is not chosen by argument. Only GetMyProfile and
 * GetSecurityPreferences accept a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Profile;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IProfileRemoteService
{
    Task<ResponseData<CurrentProfileContext>> GetMyCurrentContext();
    Task<ResponseData<IEnumerable<CentreBase>>> GetCentres();
    Task<ResponseData<Profile>> GetMyProfile(CancellationToken cancellationToken = default);
    Task<ResponseData> ChangePassword(ChangePasswordRequest request);
    Task<ResponseData> ChangeEmail(ChangeEmailRequest request);
    Task<ResponseData> VerifySignIn(VerifySignInRequest request);
    Task<ResponseData> DeleteUserProfile();
    Task<ResponseData<SecurityPreferences>> GetSecurityPreferences(CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns a string payload selected by the ServiceUpdateType argument.
    /// </summary>
    Task<ResponseData<string>> GetSecurityPreferenceExternalUrl(ServiceUpdateType serviceUpdateType);
    Task<ResponseData> ChangePreferredVerificationMethod(ChangeVerificationMethodRequest request);

}
