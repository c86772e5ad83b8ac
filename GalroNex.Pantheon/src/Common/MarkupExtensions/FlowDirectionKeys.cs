// The key values the XAML hands the FlowDirection extension through x:Static.
using GalroNex.Pantheon.Core.Common.Helpers;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    public static class FlowDirectionKeys
    {
        /// <summary>Left to right or right to left, as the current language flows.</summary>
        public const FlowDirectionType LtrOrRtl = FlowDirectionType.Direction;
    }
}
