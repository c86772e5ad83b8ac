/*
 * Draws a list bullet as a filled or outlined circle in place of the platform bullet, with its own
 * colour, radius, stroke width and extra side margin.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Java.Lang;

namespace GalroNex.Pantheon.Droid.Utils
{
    public class CustomBulletSpan : BulletSpan
    {
        public Color BulletColor { get; set; } = Color.Black;
        public float StrokeWidth { get; set; } = 2.0f;
        public int BulletRadius { get; set; } = 7;

        public CustomBulletSpan()
        {
        }

        public CustomBulletSpan(int gapWidth, Color color, int bulletRadius) : base(gapWidth)
        {
            BulletColor = color;
            BulletRadius = bulletRadius;
        }

        public float SideMargin { get; set; }
        public bool IsStroked { get; set; }

        public override void DrawLeadingMargin(Canvas canvas, Paint paint, int x, int dir, int top, int baseline, int bottom, ICharSequence text, int start, int end, bool first, Layout layout)
        {
            // Only the line where this span starts draws a bullet, so an item that wraps gets a
            // single bullet.
            if ((text as ISpanned)?.GetSpanStart(this) == start)
            {
                // A leading x equal to the canvas width is treated as right-to-left, which flips
                // the margin; dir flips the radius offset. For example, x 0, dir 1, radius 7 and
                // margin 45 put the centre at 52.
                var isRightToLeft = x == canvas.Width;
                var sideMargin = SideMargin * (isRightToLeft ? -1 : 1);
                var yPosition = (top + bottom) / 2.0f;
                var xPosition = x + (dir * BulletRadius) + (sideMargin);

                Paint paintBullet = new Paint
                {
                    Color = BulletColor
                };

                paintBullet.SetStyle(IsStroked ? Paint.Style.Stroke : Paint.Style.Fill);

                paintBullet.StrokeWidth = StrokeWidth;

                canvas.DrawCircle(xPosition, yPosition, BulletRadius, paintBullet);
            }
        }
    }
}
