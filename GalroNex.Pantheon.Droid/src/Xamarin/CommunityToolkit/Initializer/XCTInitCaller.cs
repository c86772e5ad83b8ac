/*
 * Calls XCT.Init(), the Xamarin Community Toolkit's initialization entry point.
 */
using GalroNex.Pantheon.Core.Extensions;
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
