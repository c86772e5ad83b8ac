/*
 * Draws the separator as a dashed line across the full canvas width, in the inherited line colour,
 * with 5-unit dashes and 5-unit gaps.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    ///<summary>
    /// Horizontal separator dashed.
    /// </summary>
    public class HorizontalSeparatorDashed : HorizontalSeparator
    {
        ///<summary>
        /// Draws the separator.
        /// </summary>
        ///<param name="canvas">The canvas.</param>
        protected override void Draw(SKCanvas canvas)
        {
            canvas.Clear();
            using (var paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 5f,
                Color = LineColor.ToSKColor(),
                StrokeCap = SKStrokeCap.Butt,
                PathEffect = SKPathEffect.CreateDash(new[] { 5f, 5f }, 10f)
            })
            using (var path = new SKPath())
            {
                path.MoveTo(0, 0);
                // The line runs along y = 0, so only the lower half of the 5-unit stroke lands on
                // the canvas.
                path.LineTo((float)canvas.DeviceClipBounds.Width, 0);
                canvas.DrawPath(path, paint);
            }
        }
    }
}
