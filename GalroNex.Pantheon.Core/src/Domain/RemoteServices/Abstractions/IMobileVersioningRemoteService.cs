using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for mobile versioning remote service
    /// </summary>
    public interface IMobileVersioningRemoteService
    {
        /// <summary>
        /// Asynchronously checks if the current mobile version is supported
        /// </summary>
        /// <returns>The async task <see cref="bool"/></returns>
        Task<bool> CheckIsVersionSupported();
    }
}
