/*
 * Makes up to two ranges in a LinkableLabel tappable. On touch down or up, the touch point is
 * mapped to a character offset in the text layout. That offset is checked against LinkSpan, then
 * SecondLinkSpan, and the first match's command runs on touch down.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using GalroNex.Pantheon.Common.Components;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android.FastRenderers;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class LinkableLabelRendererDroid : LabelRenderer
    {
        public LinkableLabelRendererDroid(Context context)
            : base(context)
        {

        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            int x = 0;
            int y = 0;

            if (e.Action == MotionEventActions.Down ||
                e.Action == MotionEventActions.Up)
            {
                x = (int)e.GetX();
                y = (int)e.GetY();

                var element = (LinkableLabel)Element;
                var linkSpanAndCommand = new[] { element.LinkSpan, element.SecondLinkSpan }
                    .FirstOrDefault(s => CheckDidTapText(s.Item1, x, y));

                if (e.Action == MotionEventActions.Down)
                    element.ExecuteCommand(linkSpanAndCommand);

                // Down and Up never reach the base renderer. Returning false when nothing was hit
                // leaves the touch unconsumed.
                return linkSpanAndCommand.Item1 != null && !element.InputTransparent;
            }

            return base.DispatchTouchEvent(e);
        }

        bool CheckDidTapText(SpanWithRange span, int touchX, int touchY)
        {
            var layout = Control.Layout;
            if (layout != null && span != null)
            {
                var line = layout.GetLineForVertical(touchY);
                var index = layout.GetOffsetForHorizontal(line, touchX);

                // Both ends are inclusive: with a range of 5 to 9, a touch on offset 9 counts.
                return index >= span.Range.StartIndex && index <= span.Range.EndIndex;
            }

            return false;
        }
    }
}
