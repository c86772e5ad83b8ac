using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A status badge: its title inside a rounded outline of Color, filled with Color when Filled.
    /// </summary>
    public class StatusPill : Frame
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(StatusPill));

        public static readonly BindableProperty TitleColorProperty =
            BindableProperty.Create(nameof(TitleColor), typeof(Color), typeof(StatusPill), Color.Black);

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(StatusPill), Color.Gray,
                propertyChanged: (b, o, n) => ((StatusPill)b).UpdateColors());

        public static readonly BindableProperty FilledProperty =
            BindableProperty.Create(nameof(Filled), typeof(bool), typeof(StatusPill), false,
                propertyChanged: (b, o, n) => ((StatusPill)b).UpdateColors());

        public static readonly BindableProperty MinWidthProperty =
            BindableProperty.Create(nameof(MinWidth), typeof(double), typeof(StatusPill), -1d,
                propertyChanged: (b, o, n) => ((StatusPill)b).MinimumWidthRequest = (double)n);

        public StatusPill()
        {
            HasShadow = false;
            Padding = new Thickness(8, 2);
            CornerRadius = 10;

            var label = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TitleColor), source: this));
            Content = label;

            UpdateColors();
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Color TitleColor
        {
            get => (Color)GetValue(TitleColorProperty);
            set => SetValue(TitleColorProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public bool Filled
        {
            get => (bool)GetValue(FilledProperty);
            set => SetValue(FilledProperty, value);
        }

        public double MinWidth
        {
            get => (double)GetValue(MinWidthProperty);
            set => SetValue(MinWidthProperty, value);
        }

        private void UpdateColors()
        {
            BorderColor = Color;
            BackgroundColor = Filled ? Color : Color.Transparent;
        }
    }
}
