using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A button whose platform renderer scales its text to fit; IsUppercase shows the text in
    /// capitals.
    /// </summary>
    public class ScalableTextButton : Button
    {
        public static readonly BindableProperty IsUppercaseProperty =
            BindableProperty.Create(nameof(IsUppercase), typeof(bool), typeof(ScalableTextButton), false,
                propertyChanged: (b, o, n) => ((Button)b).TextTransform = (bool)n ? TextTransform.Uppercase : TextTransform.Default);

        public bool IsUppercase
        {
            get => (bool)GetValue(IsUppercaseProperty);
            set => SetValue(IsUppercaseProperty, value);
        }
    }
}
