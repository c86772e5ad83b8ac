/*
 * Declares calls to read the printer PIN, with optional cancellation, and to generate one. Both
 * return a WorldKeyPin in ResponseData.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IWorldKeyPinRemoteService
    {
        Task<ResponseData<WorldKeyPin>> GetPrinterPin(
            CancellationToken cancellationToken = default);

        Task<ResponseData<WorldKeyPin>> GeneratePrinterPin();
    }
}
