/*
 * Initializes the Xamarin Community Toolkit on demand via XCT.Init.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace Startup;

internal sealed class ToolkitBootstrap
{
    public void InitializeToolkit()
    {
        XCT.Init();
    }
}
