/*
 * Sets up the Xamarin Community Toolkit helpers by calling XCT.Init when Initialize runs.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace Bootstrap
{
    internal sealed class AppInitializer
    {
        public void Initialize()
        {
            XCT.Init();
        }
    }
}
