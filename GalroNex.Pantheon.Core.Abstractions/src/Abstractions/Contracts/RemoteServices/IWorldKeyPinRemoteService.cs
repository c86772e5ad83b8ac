/*
 * Declares reading the printer PIN, which can be cancelled, and generating a new one; both answer
 * with a WorldKeyPin.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IWorldKeyPinRemoteService
    {
        Task<ResponseData<WorldKeyPin>> GetPrinterPin(CancellationToken cancellationToken = default);
        Task<ResponseData<WorldKeyPin>> GeneratePrinterPin();
    }
}
