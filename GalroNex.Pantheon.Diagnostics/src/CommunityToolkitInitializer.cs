/*
 * Wraps the Xamarin Community Toolkit's XCT.Init call in an instance method for startup.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace GalroNex.Pantheon.Diagnostics
{
    internal sealed class CommunityToolkitInitializer
    {
        public void InitializeCommunityToolkit()
        {
            XCT.Init();
        }
    }
}
