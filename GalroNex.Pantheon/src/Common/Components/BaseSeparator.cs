using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    ///<summary>
    /// A line drawn on a canvas in LineColor; subclasses draw its shape.
    /// </summary>
    public abstract class BaseSeparator : SKCanvasView
    {
        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(BaseSeparator), Color.Default,
                propertyChanged: (bindable, oldValue, newValue) => ((BaseSeparator)bindable).InvalidateSurface());

        public Color LineColor
        {
            get => (Color)GetValue(LineColorProperty);
            set => SetValue(LineColorProperty, value);
        }

        ///<summary>
        /// Draws the separator.
        /// </summary>
        protected abstract void Draw(SKCanvas canvas);

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            Draw(e.Surface.Canvas);
        }
    }
}
