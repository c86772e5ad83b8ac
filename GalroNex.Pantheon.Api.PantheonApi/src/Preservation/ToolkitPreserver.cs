/*
 * Exposes one method that runs the Xamarin Community Toolkit's initialization call.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace Preservation
{
    internal sealed class ToolkitPreserver
    {
        public void InitializeToolkit()
        {
            XCT.Init();
        }
    }
}
