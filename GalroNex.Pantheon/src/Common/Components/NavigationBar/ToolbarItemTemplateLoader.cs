using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.NavigationBar
{
    /// <summary>
    /// Builds one toolbar entry of the navigation bar: its icon and title, tapping runs the item's command.
    /// </summary>
    internal sealed class ToolbarItemTemplateLoader
    {
        internal NavigationBar root;

        internal object LoadDataTemplate()
        {
            var icon = new Image { HeightRequest = 24d, WidthRequest = 24d, VerticalOptions = LayoutOptions.Center };
            icon.SetBinding(Image.SourceProperty, nameof(ToolbarItem.IconSource));

            var title = new Label { VerticalOptions = LayoutOptions.Center };
            title.SetBinding(Label.TextProperty, nameof(ToolbarItem.Title));

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ToolbarItem.Command));

            var item = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(5, 0), Children = { icon, title } };
            item.SetBinding(Element.AutomationIdProperty, nameof(ToolbarItem.AutomationId));
            item.SetBinding(VisualElement.IsVisibleProperty, nameof(ToolbarItem.IsVisible));
            item.GestureRecognizers.Add(tap);

            return item;
        }
    }
}
