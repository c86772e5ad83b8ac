// BlurEffect: a platform effect that blurs an element, used by its caller (CentreDetailsPage).
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Blurs the element (a background image) on platforms that have the effect; elsewhere it has
    /// no effect.
    /// </summary>
    public class BlurEffect : RoutingEffect
    {
        public BlurEffect()
            : base("GalroNex.BlurEffect")
        {
        }
    }
}
