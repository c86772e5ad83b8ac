namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Receives the error when the door-lock SDK fails to start.
    /// </summary>
    public interface ICaltetoLockInitAware
    {
        void OnCaltetoLockErrorReceived(string errorMessage);
    }
}
