/*
 * Returns Xamarin.Essentials DisplayInfo for the current screen.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using Xamarin.Essentials;

    public interface IDisplayService
    {
        DisplayInfo GetDisplayInfo();
    }
}
