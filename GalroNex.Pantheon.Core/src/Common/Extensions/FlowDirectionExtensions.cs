using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Extensions;

/// <summary>
/// Extensions for working with the flow direction.
/// </summary>
public static class FlowDirectionExtensions
{
    /// <summary>
    /// Adds the point with the appropriate positioning depending on the flow direction.
    /// </summary>
    public static string WithPoint(this string s) =>
        FlowDirectionHelper.Instance.Direction == FlowDirection.RightToLeft ? $@"{s}  •" : $@"•  {s}";
}
