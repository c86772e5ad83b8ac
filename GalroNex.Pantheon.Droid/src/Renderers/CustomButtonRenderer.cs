/*
 * Android button renderer that sets a 100-pixel minimum width and chooses the text color from the
 * enabled state. For MultilineButton it also sets the gravity from the element's horizontal text
 * alignment. The color is set when the native control is created and again each time IsEnabled
 * changes.
 */
using System.ComponentModel;

using Android.Content;
using @GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Application;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace GalroNex.Pantheon.Droid.Renderers
{
    using Application = Xamarin.Forms.Application;

    public class CustomButtonRenderer : ButtonRenderer
    {
        public CustomButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // View and TextView each keep their own minimum width, so both are set.
                Control.SetMinimumWidth(100);
                Control.SetMinWidth(100);

                SetTextColor();

                if (Element is MultilineButton multilineButton)
                {
                    // Start gives left alignment, vertically centred. End and Center both give
                    // full centring.
                    Control.Gravity = multilineButton.HorizontalTextAlignment == TextAlignment.Start
                        ? Android.Views.GravityFlags.Left | Android.Views.GravityFlags.CenterVertical
                        : Android.Views.GravityFlags.Center;
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only IsEnabled changes re-run the color logic. Other property changes keep whatever
            // color is already set.
            if(e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
            {
                if(Control != null && Element != null)
                    SetTextColor();
            }
        }

        private void SetTextColor()
        {
            var lightTextColor = Color.White;
            // The fallback is white unless the application resources hold a Color under
            // LightTextColor.
            if (Application.Current.Resources.TryGetValue("LightTextColor", out object primary) && primary is Color primaryColor)
                lightTextColor = primaryColor;

            // Buttons that are not a CustomButton use the light color when disabled.
            var disabledtextColor = Element is CustomButton customButton ? customButton.DisabledTextColor : lightTextColor;

            // The color is applied by a queued main-thread action, and Element and Control are
            // read when that action runs, not when it is queued.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                if (Element.IsEnabled)
                    Control.SetTextColor(Element.TextColor.ToAndroid()); 
                else 
                    Control.SetTextColor(disabledtextColor.ToAndroid());
            });
        }
    }
}
