namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using Xamarin.Forms;

    /// <summary>
    /// A page that hosts one tooltip at a time in its tooltip container.
    /// </summary>
    public interface ITooltipAware
    {
        ITooltip DisplayedTooltip { get; set; }

        View DisplayedTooltipAssociatedObject { get; set; }

        StackLayout TooltipContainer { get; set; }

        VisualElement GetNavigationBar();

        void ToggleTooltip(View associatedObject, string text, ImageSource icon = null, ImageSource toggledIcon = null,
            LayoutOptions horizontalOptions = default, double iconRotation = 0);

        void ToggleTooltipWithTrailingContent(View associatedObject, View trailingContent, ImageSource icon = null,
            ImageSource toggledIcon = null, LayoutOptions horizontalOptions = default, double iconRotation = 0);
    }
}
