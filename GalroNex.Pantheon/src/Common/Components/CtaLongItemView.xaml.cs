/*
 * A reusable item view built on a Grid that exposes eight bindable properties: two column widths,
 * an image and its size, a text with font size and line limit, and a tap command. Each CLR
 * property reads and writes through the bindable property system, so XAML bindings, styles and
 * code all share one stored value per instance.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public partial class CtaLongItemView : Grid
    {
        /// <summary>
        /// Shared default, so the first column width and ImageSize both start at 68 units; editing
        /// it shifts both defaults together.
        /// </summary>
        const double _defaultImageSize = 68.0d;

        /// <summary>
        /// The absolute 68-unit default matches ImageSize's default, but nothing here keeps them in
        /// step if ImageSize is later changed.
        /// </summary>
        public static readonly BindableProperty FirstColumnWidthProperty = BindableProperty.Create("FirstColumnWidth", typeof(GridLength), typeof(CtaLongItemView), defaultValue: new GridLength(_defaultImageSize, GridUnitType.Absolute), defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// One star takes whatever width remains after the first column.
        /// </summary>
        public static readonly BindableProperty SecondColumnWidthProperty = BindableProperty.Create("SecondColumnWidth", typeof(GridLength), typeof(CtaLongItemView), defaultValue: new GridLength(1, GridUnitType.Star), defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Like every property here, TwoWay is the default mode, so a bound source also receives
        /// values written to this property.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create("TapCommand", typeof(ICommand), typeof(CtaLongItemView), defaultValue: null, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ImageSizeProperty = BindableProperty.Create("ImageSize", typeof(double), typeof(CtaLongItemView), defaultValue: _defaultImageSize, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ImageProperty = BindableProperty.Create("Image", typeof(string), typeof(CtaLongItemView), defaultValue: null, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(CtaLongItemView), defaultValue: 16.0d, defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Three lines by default.
        /// </summary>
        public static readonly BindableProperty LabelMaxLinesProperty = BindableProperty.Create("LabelMaxLines", typeof(int), typeof(CtaLongItemView), defaultValue: 3, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(CtaLongItemView), defaultValue: null, defaultBindingMode: BindingMode.TwoWay);

        public CtaLongItemView()
        {
            // Loads the element tree from the companion XAML; no other setup is done here.
            InitializeComponent();
        }

        /// <summary>
        /// Each accessor casts the stored object to the property's declared type, so reads return
        /// the default until a value is set.
        /// </summary>
        public GridLength FirstColumnWidth
        {
            get { return (GridLength)GetValue(FirstColumnWidthProperty); }
            set { SetValue(FirstColumnWidthProperty, value); }
        }

        public GridLength SecondColumnWidth
        {
            get { return (GridLength)GetValue(SecondColumnWidthProperty); }
            set { SetValue(SecondColumnWidthProperty, value); }
        }

        public ICommand TapCommand
        {
            get { return (ICommand)GetValue(TapCommandProperty); }
            set { SetValue(TapCommandProperty, value); }
        }

        public double ImageSize
        {
            get { return (double)GetValue(ImageSizeProperty); }
            set { SetValue(ImageSizeProperty, value); }
        }

        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public int LabelMaxLines
        {
            get { return (int)GetValue(LabelMaxLinesProperty); }
            set { SetValue(LabelMaxLinesProperty, value); }
        }

        /// <summary>
        /// Null by default, as are Image and TapCommand.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
