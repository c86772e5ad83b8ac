/*
 * Layout values for left-to-right versus right-to-left: alignments, layout options, flex row
 * direction, button content layout, rotation and a translation offset, all keyed off Direction.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;
    using Xamarin.Forms;

    public interface IFlowDirectionHelper
    {
        /// <summary>
        /// Settable action the caller can supply; it holds a platform flow-direction change to be
        /// triggered from shared code.
        /// </summary>
        Action ForcePlatformFlowDirectionChangeAction { get; set; }
        FlowDirection Direction { get; set; }
        TextAlignment EndTextAlignment { get; }
        LayoutOptions EndLayoutOptions { get; }
        FlexDirection FlexRowDirection { get; }
        Button.ButtonContentLayout ImageButtonContentLayout { get; }
        bool IsRightToLeft { get; }
        double PlusButtonTranslationX { get; }
        double Rotation { get; }
        TextAlignment StartTextAlignment { get; }
        LayoutOptions StartLayoutOptions { get; }

        void SetDirection(FlowDirection direction);
    }
}
