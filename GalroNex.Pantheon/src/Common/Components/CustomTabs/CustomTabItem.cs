using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    /// <summary>
    /// A tab showing its title, bold and underlined while selected.
    /// </summary>
    public class CustomTabItem : TabItem
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(CustomTabItem));

        public static readonly BindableProperty SelectedColorProperty =
            BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(CustomTabItem), Color.Black);

        public CustomTabItem()
        {
            var label = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(SelectedColor), source: this));

            var underline = new BoxView { HeightRequest = 2 };
            underline.SetBinding(BoxView.ColorProperty, new Binding(nameof(SelectedColor), source: this));
            underline.SetBinding(IsVisibleProperty, new Binding(nameof(IsSelected), source: this));

            Padding = new Thickness(12, 0);
            Content = new StackLayout { Spacing = 0, Children = { label, underline } };
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }
    }
}
