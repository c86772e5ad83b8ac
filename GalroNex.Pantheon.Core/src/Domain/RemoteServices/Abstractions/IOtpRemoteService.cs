/*
 * Declares a single remote call that fetches a one-time password as a OneTimePasswordResponse
 * wrapped in ResponseData, with optional cancellation.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Security;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IOtpRemoteService
    {
        Task<ResponseData<OneTimePasswordResponse>> GetOtp(CancellationToken cancellationToken = default);
    }
}
