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
        Start = StartTextAlignment,
        RotationY = Rotation,
        /// <summary>
        /// The pages' name for the direction, read as Direction as the key converter reads any other name.
        /// </summary>
        LeftToRight = Direction,
        FloatingButtonTranslationX = PlusButtonTranslationX,
        RIGHT_TO_LEFT = EndTextAlignment,
        Left = StartTextAlignment,
        DefaultFlow = Rotation,
        Row = FlexRowDirection
    }
}
