using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Names the values that the flow direction helper exposes.
    /// </summary>
    public enum FlowDirectionType
    {
        StartTextAlignment,
        EndTextAlignment,

        StartLayoutOptions,

        FlexRowDirection,
        Direction,
        PlusButtonTranslationX,
        Rotation,
        FloatingButtonTranslationX = PlusButtonTranslationX
    }
}
