// Stand-in for SkiaSharp.Views.Forms' SKCanvasView (not served by any registry here): only the members this app calls.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    /// <summary>
    /// A Forms view drawn with SkiaSharp. InvalidateSurface draws at once onto a raster surface of
    /// the view's size (its requested size, or a small default, while it has none) and raises
    /// PaintSurface.
    /// </summary>
    public class SKCanvasView : View
    {
        private const int DefaultSize = 48;

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public void InvalidateSurface()
        {
            var info = new SKImageInfo(PixelsOf(Width, WidthRequest), PixelsOf(Height, HeightRequest));

            using (var surface = SKSurface.Create(info))
            {
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }

        private static int PixelsOf(double size, double request)
        {
            var value = size > 0 ? size : request > 0 ? request : DefaultSize;

            return (int)Math.Ceiling(value);
        }
    }
}
