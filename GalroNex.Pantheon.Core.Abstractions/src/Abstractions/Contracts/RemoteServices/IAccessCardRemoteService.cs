/*
 * Remote service contract for an access card: check availability, fetch the card, and activate or
 * deactivate it by card number. The two reads accept a cancellation token, while activate and
 * deactivate take none and return a plain ResponseData.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IAccessCardRemoteService
    {
        Task<ResponseData<bool>> CheckAvailability(CancellationToken cancellationToken = default);

        Task<ResponseData<AccessCard>> GetAccessCard(CancellationToken cancellationToken = default);

        Task<ResponseData> ActivateAccessCard(string accessCardNumber);

        Task<ResponseData> DeactivateAccessCard(string accessCardNumber);
    }
}
