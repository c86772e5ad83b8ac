using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A section header: its text with optional trailing content on the same line.
    /// </summary>
    public class HeaderLabel : Grid
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(HeaderLabel));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(HeaderLabel), Color.Default);

        public static readonly BindableProperty LineBreakModeProperty =
            BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(HeaderLabel), LineBreakMode.WordWrap);

        public static readonly BindableProperty TrailingContentProperty =
            BindableProperty.Create(nameof(TrailingContent), typeof(View), typeof(HeaderLabel));

        public HeaderLabel()
        {
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var label = new Label { VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(Label.LineBreakModeProperty, new Binding(nameof(LineBreakMode), source: this));

            var trailing = new ContentView();
            trailing.SetBinding(ContentView.ContentProperty, new Binding(nameof(TrailingContent), source: this));

            Children.Add(label, 0, 0);
            Children.Add(trailing, 1, 0);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public LineBreakMode LineBreakMode
        {
            get => (LineBreakMode)GetValue(LineBreakModeProperty);
            set => SetValue(LineBreakModeProperty, value);
        }

        public View TrailingContent
        {
            get => (View)GetValue(TrailingContentProperty);
            set => SetValue(TrailingContentProperty, value);
        }
    }
}
