using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for QA access card remote service
    /// </summary>
    public interface IAccessCardRemoteService
    {
        /// <summary>
        /// Asynchronously checks if access card is available
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - <see cref="ResponseData{TData}"/>, containing <see cref="bool"/></returns>
        Task<ResponseData<bool>> CheckAvailability(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets info about logged in user's access card
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - <see cref="ResponseData{TData}"/>, containing <see cref="AccessCard"/></returns>
        Task<ResponseData<AccessCard>> GetAccessCard(CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously activates user's access card
        /// </summary>
        /// <param name="accessCardNumber">Access card number</param>
        /// <returns>The async task wrapping an API response - <see cref="ResponseData"/></returns>
        Task<ResponseData> ActivateAccessCard(string accessCardNumber);

        /// <summary>
        /// Asynchronously deactivates user's access card
        /// </summary>
        /// <param name="accessCardNumber">Access card number</param>
        /// <returns>The async task wrapping an API response - <see cref="ResponseData"/></returns>
        Task<ResponseData> DeactivateAccessCard(string accessCardNumber);
    }
}
