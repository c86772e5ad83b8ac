using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for the app version check. Unlike every other contract here, the result is a plain
    /// bool with no ResponseData wrapper, so the caller gets no separate error information.
    /// </summary>
    public interface IMobileVersioningRemoteService
    {
        /// <summary>
        /// Returns a boolean specifying if the current version of the app is allowed to open or expired.
        /// </summary>
        /// <returns>Specifies the response to whether the app should be forced to update.</returns>
        Task<bool> CheckIsVersionSupported();
    }
}
