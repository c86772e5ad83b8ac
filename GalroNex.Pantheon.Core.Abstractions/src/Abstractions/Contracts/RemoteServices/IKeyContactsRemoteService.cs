/*
 * Declares one asynchronous operation that yields the full collection of KeyContactRole items
 * wrapped in ResponseData, and can be cancelled through an optional token.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Contacts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// The operation takes no filter, so each call asks for the complete role set; the cancellation
    /// token defaults to none when the caller omits it.
    /// </summary>
    public interface IKeyContactsRemoteService
    {
        /// <summary>
        /// Get all KeyContactRoles
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>KeyContactRoles</returns>
        Task<ResponseData<IEnumerable<KeyContactRole>>> GetAllKeyContactRoles(CancellationToken cancellationToken = default);
    }
}
