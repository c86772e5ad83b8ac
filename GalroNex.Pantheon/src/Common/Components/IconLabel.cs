using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// An icon glyph (PantheonIcons font) before a text.
    /// </summary>
    public class IconLabel : StackLayout
    {
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(string), typeof(IconLabel));

        public static readonly BindableProperty IconColorProperty =
            BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconLabel), Color.Default);

        public static readonly BindableProperty IconSizeProperty =
            BindableProperty.Create(nameof(IconSize), typeof(double), typeof(IconLabel), 16d);

        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(nameof(Label), typeof(string), typeof(IconLabel));

        public static readonly BindableProperty LabelColorProperty =
            BindableProperty.Create(nameof(LabelColor), typeof(Color), typeof(IconLabel), Color.Default);

        public static readonly BindableProperty ContentVerticalOptionsProperty =
            BindableProperty.Create(nameof(ContentVerticalOptions), typeof(LayoutOptions), typeof(IconLabel), LayoutOptions.Center);

        public IconLabel()
        {
            Orientation = StackOrientation.Horizontal;

            var icon = new Xamarin.Forms.Label { FontFamily = "Pantheon-Icons" };
            icon.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(nameof(Icon), source: this));
            icon.SetBinding(Xamarin.Forms.Label.TextColorProperty, new Binding(nameof(IconColor), source: this));
            icon.SetBinding(Xamarin.Forms.Label.FontSizeProperty, new Binding(nameof(IconSize), source: this));
            icon.SetBinding(VerticalOptionsProperty, new Binding(nameof(ContentVerticalOptions), source: this));

            var text = new Xamarin.Forms.Label();
            text.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(nameof(Label), source: this));
            text.SetBinding(Xamarin.Forms.Label.TextColorProperty, new Binding(nameof(LabelColor), source: this));
            text.SetBinding(VerticalOptionsProperty, new Binding(nameof(ContentVerticalOptions), source: this));

            Children.Add(icon);
            Children.Add(text);
        }

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public Color LabelColor
        {
            get => (Color)GetValue(LabelColorProperty);
            set => SetValue(LabelColorProperty, value);
        }

        public LayoutOptions ContentVerticalOptions
        {
            get => (LayoutOptions)GetValue(ContentVerticalOptionsProperty);
            set => SetValue(ContentVerticalOptionsProperty, value);
        }
    }
}
