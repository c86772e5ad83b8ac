/*
 * Declares how the user context is set up remotely, returning a status, and cleared synchronously,
 * either whole or only its user-specific preferences.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using System.Threading.Tasks;

#nullable enable

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IUserContextRemoteService
    {
        Task<ResponseData> InitializeUserContext();

        void ClearUserContext();

        void ClearUserSpecificPreferences();
    }
}
#nullable restore
