using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Contacts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for key contacts remote service.
    /// </summary>
    public interface IKeyContactsRemoteService
    {
        /// <summary>
        /// Asynchronously gets all keycontact roles.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response of type <see cref="ResponseData{TData}"/>, containing collection of key contact roles for the account </returns>
        Task<ResponseData<IEnumerable<KeyContactRole>>> GetAllKeyContactRoles(CancellationToken cancellationToken = default);
    }
}
