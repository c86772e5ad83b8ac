// CircleEffect: a platform effect that clips an element to a circle, used by its caller (CentreDetailsPage).
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Clips the element to a circle on platforms that have the effect; elsewhere it has no effect.
    /// </summary>
    public class CircleEffect : RoutingEffect
    {
        public CircleEffect()
            : base("GalroNex.CircleEffect")
        {
        }
    }
}
