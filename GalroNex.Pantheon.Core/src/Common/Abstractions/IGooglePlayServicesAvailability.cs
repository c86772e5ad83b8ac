/*
 * Read-only flag for whether Google Play Services is available.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IGooglePlayServicesAvailability
    {
        bool IsAvailable { get; }
    }
}
