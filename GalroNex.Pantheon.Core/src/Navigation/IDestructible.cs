/*
 * Contract for objects that expose a single Destroy call for teardown.
 */
namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IDestructible
    {
        void Destroy();
    }
}
