/*
 * Declares a single call that fetches a OneTimePasswordResponse wrapped in ResponseData, with an
 * optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Security;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IOtpRemoteService
{
    Task<ResponseData<OneTimePasswordResponse>> GetOtp(CancellationToken cancellationToken = default);
}
