namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using Xamarin.Forms;

    /// <summary>
    /// Positions and text sizes as the platform measures them.
    /// </summary>
    public interface IViewPositionService
    {
        Point GetLocationOnScreen(VisualElement visualElement);

        Size GetTextSize(string text, double fontSize, double height = 0, double width = 0, string fontName = null);
    }
}
