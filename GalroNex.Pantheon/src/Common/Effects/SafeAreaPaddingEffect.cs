using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Pads the element by the device's safe area (status bar, notch) on platforms that have one.
    /// </summary>
    public class SafeAreaPaddingEffect : RoutingEffect
    {
        public SafeAreaPaddingEffect()
            : base("GalroNex.SafeAreaPaddingEffect")
        {
        }
    }
}
