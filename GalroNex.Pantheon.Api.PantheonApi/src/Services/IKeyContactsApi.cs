using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Contact Roles API
    /// </summary>
    public interface IKeyContactsApi
    {
        /// <summary>
        /// Get all contact roles.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [Get("/KeyContacts/roles")]
        Task<HttpResponseMessage> GetAllKeyContactRoles(CancellationToken cancellationToken = default);
    }
}
