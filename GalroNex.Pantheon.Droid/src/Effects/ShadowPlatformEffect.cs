/*
 * Applies the shared ShadowEffect radius to the native Android view as its elevation. The radius
 * is read when the effect attaches and again whenever the radius property changes.
 */
using Android.Views;
using Xamarin.Forms.Platform.Android;
using GalroNex.Pantheon.Common.Effects;

namespace GalroNex.Pantheon.Droid.Effects
{
    public class ShadowPlatformEffect : PlatformEffect
    {
        private View control;
        private float radius;

        protected override void OnAttached()
        {
            // The native control is used when the renderer has one, otherwise the container view.
            control = Control ?? Container;

            UpdateRadius();
            UpdateControl();
        }

        protected override void OnDetached()
        {
        }

        protected override void OnElementPropertyChanged(
            System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName ==
                ShadowEffect.RadiusProperty.PropertyName)
            {
                UpdateRadius();
                UpdateControl();
            }
        }

        private void UpdateRadius()
        {
            radius = (float)ShadowEffect.GetRadius(Element);
        }

        private void UpdateControl()
        {
            if (control == null)
                return;

            // The radius value is written unchanged as the view's elevation.
            control.Elevation = radius;
        }
    }
}
