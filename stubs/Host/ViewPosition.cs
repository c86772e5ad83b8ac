// Part of the host stand-in for the phone/Android head: where views sit on the screen and how large text is, as the host lays them out.
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Forms;

namespace Host
{
    public sealed class ViewPositionService : IViewPositionService
    {
        /// <summary>The element's top-left corner relative to its page (scrolling taken off); zero outside a page.</summary>
        public Point GetLocationOnScreen(VisualElement visualElement)
        {
            double x = 0, y = 0;
            Element element = visualElement;
            for (; element != null && element is not Page; element = element.Parent)
            {
                if (element is VisualElement view)
                {
                    x += view.X + view.TranslationX;
                    y += view.Y + view.TranslationY;
                }
                if (element != visualElement && element is ScrollView scroll)
                {
                    x -= scroll.ScrollX;
                    y -= scroll.ScrollY;
                }
            }
            return element is Page ? new Point(x, y) : Point.Zero;
        }

        /// <summary>Measured the way the host measures labels: wrapped at width when it is given.</summary>
        public Size GetTextSize(string text, double fontSize, double height = 0, double width = 0, string fontName = null) =>
            PlatformServices.MeasureText(text, fontSize, width > 0 ? width : double.PositiveInfinity);
    }
}
