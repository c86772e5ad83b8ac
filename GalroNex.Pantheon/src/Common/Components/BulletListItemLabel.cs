using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A bullet before Content, shown through ContentStringFormat when one is given.
    /// </summary>
    public class BulletListItemLabel : Label
    {
        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(object), typeof(BulletListItemLabel),
                propertyChanged: (b, o, n) => ((BulletListItemLabel)b).UpdateText());

        public static readonly BindableProperty ContentStringFormatProperty =
            BindableProperty.Create(nameof(ContentStringFormat), typeof(string), typeof(BulletListItemLabel),
                propertyChanged: (b, o, n) => ((BulletListItemLabel)b).UpdateText());

        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public string ContentStringFormat
        {
            get => (string)GetValue(ContentStringFormatProperty);
            set => SetValue(ContentStringFormatProperty, value);
        }

        private void UpdateText()
        {
            var content = string.IsNullOrEmpty(ContentStringFormat) ? Content?.ToString() : string.Format(ContentStringFormat, Content);
            Text = "\u2022 " + content;
        }
    }
}
