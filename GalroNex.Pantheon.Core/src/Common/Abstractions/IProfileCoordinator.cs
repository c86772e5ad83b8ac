using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// After sign-in: opens the main page, or the complete-profile page when the profile lacks
    /// required details.
    /// </summary>
    public interface IProfileCoordinator
    {
        Task NavigateToMainOrCompleteProfilePage(CancellationToken cancellationToken = default);
    }
}
