using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A label whose platform renderer may hyphenate and shrink its text to fit; here it is shown
    /// as a plain label.
    /// </summary>
    public class HyphenatedAutosizeLabel : Label
    {
        public static readonly BindableProperty IsHyphenatedProperty =
            BindableProperty.Create(nameof(IsHyphenated), typeof(bool), typeof(HyphenatedAutosizeLabel), true);

        public static readonly BindableProperty IsAutoTextSizeWithDefaultsProperty =
            BindableProperty.Create(nameof(IsAutoTextSizeWithDefaults), typeof(bool), typeof(HyphenatedAutosizeLabel), true);

        public bool IsHyphenated
        {
            get => (bool)GetValue(IsHyphenatedProperty);
            set => SetValue(IsHyphenatedProperty, value);
        }

        public bool IsAutoTextSizeWithDefaults
        {
            get => (bool)GetValue(IsAutoTextSizeWithDefaultsProperty);
            set => SetValue(IsAutoTextSizeWithDefaultsProperty, value);
        }
    }
}
