using System.Threading.Tasks;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Extensions
{
    /// <summary>
    /// Showing and removing views with a fade, and positions relative to an ancestor.
    /// </summary>
    public static class ViewExtensions
    {
        private const uint FadeDuration = 250;

        /// <summary>
        /// Fades the view in from transparent.
        /// </summary>
        public static async Task StartAppearingAnimation(this VisualElement view)
        {
            view.Opacity = 0;
            await view.FadeTo(1, FadeDuration);
        }

        /// <summary>
        /// Fades the view out and then takes it out of its parent layout, or hides it in its content view:
        /// a content view's Content is bound (the page template's toast slot), and a value set there would drop the binding.
        /// </summary>
        public static async Task RemoveWithAnimationAsync(this View view)
        {
            await view.FadeTo(0, FadeDuration);

            switch (view.Parent)
            {
                case Layout<View> layout:
                    layout.Children.Remove(view);
                    break;
                case ContentView contentView when contentView.Content == view:
                    view.IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// The vertical distance from the top of the ancestor to the top of the element.
        /// </summary>
        public static double YPositionInRelationTo(this VisualElement element, VisualElement ancestor)
        {
            var y = 0d;

            for (var current = element; current != null && current != ancestor; current = current.Parent as VisualElement)
            {
                y += current.Y;
            }

            return y;
        }
    }
}
