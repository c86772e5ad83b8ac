using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Draws a shadow under the element; its radius, opacity and offset are attached properties.
    /// </summary>
    public class ShadowEffect : RoutingEffect
    {
        public static readonly BindableProperty RadiusProperty =
            BindableProperty.CreateAttached("Radius", typeof(double), typeof(ShadowEffect), 0d);

        public static readonly BindableProperty OpacityProperty =
            BindableProperty.CreateAttached("Opacity", typeof(double), typeof(ShadowEffect), 0d);

        public static readonly BindableProperty OffsetProperty =
            BindableProperty.CreateAttached("Offset", typeof(float), typeof(ShadowEffect), 0f);

        public ShadowEffect()
            : base("GalroNex.ShadowEffect")
        {
        }

        public static double GetRadius(BindableObject view) => (double)view.GetValue(RadiusProperty);

        public static void SetRadius(BindableObject view, double value) => view.SetValue(RadiusProperty, value);

        public static double GetOpacity(BindableObject view) => (double)view.GetValue(OpacityProperty);

        public static void SetOpacity(BindableObject view, double value) => view.SetValue(OpacityProperty, value);

        public static float GetOffset(BindableObject view) => (float)view.GetValue(OffsetProperty);

        public static void SetOffset(BindableObject view, float value) => view.SetValue(OffsetProperty, value);
    }
}
