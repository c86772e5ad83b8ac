using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    ///<summary>
    /// Vertical separator.
    /// </summary>
    public class VerticalSeparator : BaseSeparator
    {
        public VerticalSeparator()
        {
            WidthRequest = 1;
        }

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
                canvas.DrawLine(0, 0, 0, canvas.DeviceClipBounds.Height, paint);
            }
        }
    }
}
