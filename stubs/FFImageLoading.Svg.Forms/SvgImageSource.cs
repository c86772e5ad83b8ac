// Stand-in for FFImageLoading.Svg.Forms' SvgImageSource (not served by any registry here): only the members this app calls.
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    /// <summary>
    /// An image source naming an SVG file and the transformations to apply to it, written in XAML
    /// as &lt;SvgImageSource Source="x.svg"&gt; with a Transformations property element.
    /// </summary>
    public class SvgImageSource : ImageSource
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(SvgImageSource), null,
                propertyChanged: (bindable, oldValue, newValue) => ((SvgImageSource)bindable).OnSourceChanged());

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();

        public override bool IsEmpty => Source == null || Source.IsEmpty;
    }
}
