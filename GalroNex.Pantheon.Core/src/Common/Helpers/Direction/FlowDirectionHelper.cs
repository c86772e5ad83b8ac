/*
 * Holds a layout direction and derives mirrored layout options, text alignments, rotation and
 * offsets from it on every read. SetDirection only stores the value and raises no change
 * notification, so consumers see a new direction only when they read a property again.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Helpers.Direction;

using static Xamarin.Essentials.DevicePlatform;
using static Xamarin.Forms.FlowDirection;
using static Xamarin.Forms.LayoutOptions;

public class FlowDirectionHelper : IFlowDirectionHelper
{
    #region Fields

    private readonly IDeviceInfo _deviceInfo;

    #endregion Fields

    #region Constructors

    public FlowDirectionHelper(IDeviceInfo deviceInfo)
    {
        _deviceInfo = deviceInfo;
    }

    #endregion Constructors

    #region Properties

    public static IFlowDirectionHelper Instance { get; set; }

    public System.Action ForcePlatformFlowDirectionChangeAction { get; set; }

    /// <summary>
    /// MatchParent is the default, and because every derived value tests only for RightToLeft, it
    /// behaves like left-to-right.
    /// </summary>
    public FlowDirection Direction { get; set; } = MatchParent;

    public bool IsRightToLeft => Direction == RightToLeft;

    public LayoutOptions StartLayoutOptions => Direction == RightToLeft ? End : Start;

    public LayoutOptions EndLayoutOptions => Direction == RightToLeft ? Start : End;

    /// <summary>
    /// Only on iOS does the start alignment flip for right-to-left; elsewhere it stays Start,
    /// unlike EndTextAlignment, which flips on every platform.
    /// </summary>
    public TextAlignment StartTextAlignment => _deviceInfo.Platform == iOS && Direction == RightToLeft ? TextAlignment.End : TextAlignment.Start;

    public TextAlignment EndTextAlignment => Direction == RightToLeft ? TextAlignment.Start : TextAlignment.End;

    /// <summary>
    /// A new layout is built on each read, placing the image on the reading-order start side with
    /// 15 units of spacing.
    /// </summary>
    public Button.ButtonContentLayout ImageButtonContentLayout => IsRightToLeft ?
        new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Right, 15) :
        new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 15);

    public double Rotation => Direction == RightToLeft ? 180 : 0;

    /// <summary>
    /// The shift mirrors with direction: 20 units right for right-to-left, 20 units left otherwise.
    /// </summary>
    public double PlusButtonTranslationX => Direction == RightToLeft ? 20 : -20;

    /// <summary>
    /// Gives a row layout, reversed for right-to-left.
    /// </summary>
    public FlexDirection FlexRowDirection => Direction == RightToLeft ? FlexDirection.RowReverse : FlexDirection.Row;

    #endregion Properties

    #region Methods

    public void SetDirection(FlowDirection direction)
    {
        Direction = direction;
    }

    #endregion Methods
}
