// Stand-in for Rg.Plugins.Popup's PaddingSide (not served by any registry here): only the members this app calls.
using System;

namespace Rg.Plugins.Popup.Enums
{
    [Flags]
    public enum PaddingSide
    {
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom,
    }
}
