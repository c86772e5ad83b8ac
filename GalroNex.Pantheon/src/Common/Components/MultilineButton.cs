using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A button whose text may wrap over several lines; IsUppercase shows the text in capitals.
    /// </summary>
    public class MultilineButton : Button
    {
        public static readonly BindableProperty IsUppercaseProperty =
            BindableProperty.Create(nameof(IsUppercase), typeof(bool), typeof(MultilineButton), false,
                propertyChanged: (b, o, n) => ((Button)b).TextTransform = (bool)n ? TextTransform.Uppercase : TextTransform.Default);

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(MultilineButton), TextAlignment.Center);

        public bool IsUppercase
        {
            get => (bool)GetValue(IsUppercaseProperty);
            set => SetValue(IsUppercaseProperty, value);
        }

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }
    }
}
