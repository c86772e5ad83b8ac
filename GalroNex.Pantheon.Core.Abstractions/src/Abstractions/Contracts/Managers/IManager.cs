namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    /// <summary>
    /// Base class for all managers.
    /// </summary>
    public interface IManager
    {
        /// <summary>
        /// Call before any other member; Destroy ends the manager's use.
        /// </summary>
        void Init(ILoadingWorker loadingWorker);
        void Destroy();
    }
}
