/*
 * Builds a small borderless-shadow circular frame whose outline uses the app's PrimaryColor
 * resource when one is defined.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    public class IndicatorItemTemplate : Frame
    {
        public IndicatorItemTemplate()
        {
            this.Margin = new Thickness(3, 0);
            this.Padding = new Thickness(0);
            // A radius of 6 is half the 12-unit size, so the frame draws as a circle.
            this.CornerRadius = 6;
            this.HasShadow = false;
            this.HeightRequest = 12;
            this.WidthRequest = 12;
            // When PrimaryColor is absent, the border color keeps its default.
            if (Application.Current.Resources.TryGetValue("PrimaryColor", out object value))
            {
                this.BorderColor = (Color)value;
            }
        }
    }
}
