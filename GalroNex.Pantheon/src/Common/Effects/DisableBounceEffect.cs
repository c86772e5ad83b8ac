using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Turns off the overscroll bounce of a scrolling view on platforms that have one.
    /// </summary>
    public class DisableBounceEffect : RoutingEffect
    {
        public DisableBounceEffect()
            : base("GalroNex.DisableBounceEffect")
        {
        }
    }
}
