using Xamarin.Forms;

namespace GalroNex.Pantheon.Models.Models.Common.View
{
    /// <summary>
    /// Per-toast overrides of the toast view's look; an option left without a value keeps the view's
    /// own default.
    /// </summary>
    public sealed class ToastOptions
    {
        public string IconCode { get; set; }

        public double? IconSize { get; set; }

        public Color? BackgroundColor { get; set; }

        public Color? ContentColor { get; set; }

        public double? TopOffset { get; set; }

        public bool ShowTopArrow { get; set; }

        public bool CloseOnTapOutside { get; set; }

        public double? CloseButtonSize { get; set; }

        public LayoutOptions? CloseButtonPosition { get; set; }
    }
}
