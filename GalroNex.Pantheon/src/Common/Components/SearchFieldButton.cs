using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A flat button of the sort and filter bar: its icon (Source) before its text.
    /// </summary>
    public class SearchFieldButton : Button
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(SearchFieldButton),
                propertyChanged: (b, o, n) => ((Button)b).ImageSource = (ImageSource)n);

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }
    }
}
