/*
 * Calling XCT.Init gives the linker a reference to Xamarin Community Toolkit so it keeps the
 * assembly.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace GalroNex.Pantheon.Core.Abstractions
{
    internal sealed class LinkerPreserve
    {
        public void Preserve() => XCT.Init();
    }
}
