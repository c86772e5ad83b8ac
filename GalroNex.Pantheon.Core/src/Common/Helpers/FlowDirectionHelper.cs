/*
 * Holds the current flow direction and derives right-to-left-aware layout values from it: text
 * alignments, layout options, image-button layout, rotation, translation and flex direction. Each
 * derived property is computed from Direction on every read, so a change made through SetDirection
 * or the setter shows up on the next read. A static Instance slot lets one shared helper be
 * assigned and read without injection.
 */
using System;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public class FlowDirectionHelper : IFlowDirectionHelper
    {
        private readonly IDeviceInfo _deviceInfo;
        /// <summary>
        /// Static slot shared by all callers; it stays null until something assigns Instance.
        /// </summary>
        private static IFlowDirectionHelper _instance;

        public FlowDirectionHelper(IDeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;
        }

        public static IFlowDirectionHelper Instance
        {
            get
            {
                return _instance;
            }

            set
            {
                _instance = value;
            }
        }

        public Action ForcePlatformFlowDirectionChangeAction { get; set; }

        /// <summary>
        /// MatchParent is the default, and every derived property treats it as left-to-right,
        /// because they test only for RightToLeft.
        /// </summary>
        public FlowDirection Direction { get; set; } = FlowDirection.MatchParent;

        public bool IsRightToLeft => Direction == FlowDirection.RightToLeft;

        public LayoutOptions StartLayoutOptions => Direction == FlowDirection.RightToLeft ? LayoutOptions.End : LayoutOptions.Start;

        public LayoutOptions EndLayoutOptions => Direction == FlowDirection.RightToLeft ? LayoutOptions.Start : LayoutOptions.End;

        /// <summary>
        /// Only on iOS does right-to-left turn start text alignment into End; on other platforms it
        /// stays Start whatever the direction, while EndTextAlignment flips on every platform.
        /// </summary>
        public TextAlignment StartTextAlignment => _deviceInfo.Platform == DevicePlatform.iOS &&
                    Direction == FlowDirection.RightToLeft ? TextAlignment.End : TextAlignment.Start;

        public TextAlignment EndTextAlignment => Direction == FlowDirection.RightToLeft ? TextAlignment.Start : TextAlignment.End;

        public Button.ButtonContentLayout ImageButtonContentLayout => IsRightToLeft ?
            new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Right, 15) :
            new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 15);

        public double Rotation => Direction == FlowDirection.RightToLeft ? 180 : 0;

        public double PlusButtonTranslationX => Direction == FlowDirection.RightToLeft ? 20 : -20;

        public FlexDirection FlexRowDirection => Direction == FlowDirection.RightToLeft ? FlexDirection.RowReverse : FlexDirection.Row;

        public void SetDirection(FlowDirection direction)
        {
            Direction = direction;
        }
    }
}
