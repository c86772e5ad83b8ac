// ScrollViewContentAdjustmentEffect: a platform effect on a ScrollView, used by its callers (ContactCentrePage, SearchHomePage).
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Lets the platform adjust a scroll view's content insets (safe area, keyboard) on platforms
    /// that do so; elsewhere it has no effect.
    /// </summary>
    public class ScrollViewContentAdjustmentEffect : RoutingEffect
    {
        public ScrollViewContentAdjustmentEffect()
            : base("GalroNex.ScrollViewContentAdjustmentEffect")
        {
        }
    }
}
