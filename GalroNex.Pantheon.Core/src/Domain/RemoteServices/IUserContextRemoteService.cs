/*
 * Declares one asynchronous user context initialisation and two synchronous clearing operations.
 */
using GalroNex.Pantheon.Core.Common.Data;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IUserContextRemoteService
    {
        public Task<ResponseData> InitializeUserContext();

        public void ClearUserContext();

        public void ClearUserSpecificPreferences();
    }
}
