using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Effects
{
    /// <summary>
    /// Reports the touches on the element it is attached to; the platform effect calls OnTouchAction.
    /// </summary>
    public class TouchTrackingEffect : RoutingEffect
    {
        public TouchTrackingEffect()
            : base("GalroNex.TouchTrackingEffect")
        {
        }

        public event TouchActionEventHandler TouchAction;

        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
}
