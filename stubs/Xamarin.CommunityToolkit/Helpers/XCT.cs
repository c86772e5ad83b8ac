// Stand-in for Xamarin.CommunityToolkit's XCT helper (not served by any registry here): only the members this app calls.
namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        // In XCT this only keeps the linker from removing the assembly; nothing to set up here.
        public static void Init()
        {
        }
    }
}
