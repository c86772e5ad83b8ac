/*
 * Entry subclass that adds two bindable properties, an int Length defaulting to 0 and a
 * BorderColor, each read and written through GetValue and SetValue on its static BindableProperty.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class MaskedEntry : Entry
    {
        public int Length
        {
            get => (int)GetValue(LengthProperty);
            set => SetValue(LengthProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public MaskedEntry()
        {

        }

        /// <summary>
        /// OneWay default mode means bindings without an explicit mode flow from source to control
        /// only.
        /// </summary>
        public static readonly BindableProperty LengthProperty =
            BindableProperty.Create(nameof(Length), typeof(int), typeof(MaskedEntry), 0, BindingMode.OneWay);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(MaskedEntry), new Color(), BindingMode.OneWay);
    }
}
