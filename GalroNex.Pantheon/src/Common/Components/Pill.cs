using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A small rounded badge showing one line of text on its background colour.
    /// </summary>
    public class Pill : Frame
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(Pill));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Pill), Color.White);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Pill), 12d);

        public static readonly BindableProperty PillHeightProperty =
            BindableProperty.Create(nameof(PillHeight), typeof(double), typeof(Pill), -1d,
                propertyChanged: (b, o, n) => ((Pill)b).HeightRequest = (double)n);

        public static readonly BindableProperty PillPaddingProperty =
            BindableProperty.Create(nameof(PillPadding), typeof(Thickness), typeof(Pill), new Thickness(8, 2),
                propertyChanged: (b, o, n) => ((Pill)b).Padding = (Thickness)n);

        public static readonly BindableProperty PillRadiusProperty =
            BindableProperty.Create(nameof(PillRadius), typeof(double), typeof(Pill), 10d,
                propertyChanged: (b, o, n) => ((Pill)b).CornerRadius = (float)(double)n);

        public Pill()
        {
            HasShadow = false;
            Padding = PillPadding;
            CornerRadius = (float)PillRadius;

            var label = new Label { VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
            Content = label;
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

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public double PillHeight
        {
            get => (double)GetValue(PillHeightProperty);
            set => SetValue(PillHeightProperty, value);
        }

        public Thickness PillPadding
        {
            get => (Thickness)GetValue(PillPaddingProperty);
            set => SetValue(PillPaddingProperty, value);
        }

        public double PillRadius
        {
            get => (double)GetValue(PillRadiusProperty);
            set => SetValue(PillRadiusProperty, value);
        }
    }
}
