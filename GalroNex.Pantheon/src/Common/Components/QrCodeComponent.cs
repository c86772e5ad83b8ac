using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// Shows a QR code's value in a frame (the platform draws the code itself).
    /// </summary>
    public class QrCodeComponent : Frame
    {
        public static readonly BindableProperty QrCodeProperty =
            BindableProperty.Create(nameof(QrCode), typeof(string), typeof(QrCodeComponent));

        public QrCodeComponent()
        {
            var label = new Label { HorizontalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(QrCode), source: this));
            Content = label;
        }

        public string QrCode
        {
            get => (string)GetValue(QrCodeProperty);
            set => SetValue(QrCodeProperty, value);
        }
    }
}
