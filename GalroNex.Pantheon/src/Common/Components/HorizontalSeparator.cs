using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    ///<summary>
    /// Horizontal separator.
    /// </summary>
    public class HorizontalSeparator : BaseSeparator
    {
        ///<summary>
        /// Initializes a new instance of the <see cref="HorizontalSeparator"/> class.
        /// </summary>
        public HorizontalSeparator ()
        {
            HeightRequest = 1;
        }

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
                Color = LineColor.ToSKColor(),
                StrokeWidth = 5f,
                StrokeCap = SKStrokeCap.Butt,
            })
            {
                // The 5-pixel stroke is centred on y = 0, so only its lower half reaches the
                // canvas, whose height comes from HeightRequest. DeviceClipBounds is in pixels, so
                // the line spans the full width.
                canvas.DrawLine(0, 0, canvas.DeviceClipBounds.Width, 0, paint);
            }
        }
    }
}
