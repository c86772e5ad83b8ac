/*
 * Declares remote calls for the caller's own profile. It reads the current context, the centre
 * list and the profile, and it sends password change, email change and sign-in verification
 * requests.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Profile;
using GalroNex.Pantheon.Models.Models.Profile;
using Profile = GalroNex.Pantheon.Models.Models.Profile.Profile;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IProfileRemoteService
    {
        Task<ResponseData<CurrentProfileContext>> GetMyCurrentContext();

        Task<ResponseData<IEnumerable<CentreBase>>> GetCentres();

        /// <summary>
        /// This is the only call here that takes a cancellation token.
        /// </summary>
        Task<ResponseData<Profile>> GetMyProfile(
            CancellationToken cancellationToken = default);

        Task<ResponseData> ChangePassword(ChangePasswordRequest request);

        Task<ResponseData> ChangeEmail(ChangeEmailRequest request);

        Task<ResponseData> VerifySignIn(VerifySignInRequest request);
    }
}
