using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A box filled with a vertical gradient from TopColor to BottomColor.
    /// </summary>
    public class VerticalGradientView : BoxView
    {
        public static readonly BindableProperty TopColorProperty =
            BindableProperty.Create(nameof(TopColor), typeof(Color), typeof(VerticalGradientView), Color.Transparent,
                propertyChanged: (bindable, oldValue, newValue) => ((VerticalGradientView)bindable).UpdateGradient());

        public static readonly BindableProperty BottomColorProperty =
            BindableProperty.Create(nameof(BottomColor), typeof(Color), typeof(VerticalGradientView), Color.Transparent,
                propertyChanged: (bindable, oldValue, newValue) => ((VerticalGradientView)bindable).UpdateGradient());

        public Color TopColor
        {
            get => (Color)GetValue(TopColorProperty);
            set => SetValue(TopColorProperty, value);
        }

        public Color BottomColor
        {
            get => (Color)GetValue(BottomColorProperty);
            set => SetValue(BottomColorProperty, value);
        }

        private void UpdateGradient()
        {
            Background = new LinearGradientBrush(
                new GradientStopCollection { new GradientStop(TopColor, 0f), new GradientStop(BottomColor, 1f) },
                new Point(0, 0),
                new Point(0, 1));
        }
    }
}
