using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// The tooltip TooltipHelper places in a page's tooltip container: its text (or trailing
    /// content) in a frame, above or below the view it belongs to. While shown, an Image it belongs
    /// to shows the toggled icon.
    /// </summary>
    public class ToolTip : ContentView, ITooltip
    {
        public string Text { get; set; }

        public View TrailingContent { get; set; }

        public ImageSource IconImageSource { get; set; }

        public ImageSource ToggledIconImageSource { get; set; }

        public LayoutOptions TextHorizontalOptions { get; set; }

        public double IconRotation { get; set; }

        public void ShowTooltip(View associatedObject, TooltipOrientation orientation, Point position, Point size = default)
        {
            Content = new Frame
            {
                Padding = 12,
                HasShadow = false,
                Content = TrailingContent ?? new Label { Text = Text, HorizontalOptions = TextHorizontalOptions }
            };

            // Below the view its top is the view's bottom; above it, position already holds the top.
            var top = orientation == TooltipOrientation.Bottom ? position.Y + associatedObject.Height : position.Y;
            Margin = new Thickness(position.X, top, 0, 0);

            if (associatedObject is Image image && ToggledIconImageSource != null)
            {
                image.Source = ToggledIconImageSource;
                image.Rotation = IconRotation;
            }
        }

        public void HideTooltip(View associatedObject)
        {
            if (associatedObject is Image image && IconImageSource != null)
            {
                image.Source = IconImageSource;
                image.Rotation = 0;
            }

            Content = null;
        }
    }
}
