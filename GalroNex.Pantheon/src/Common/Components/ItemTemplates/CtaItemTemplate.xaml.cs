// CtaItemTemplate: the call-to-action tile of SearchHomePage and the centre pages, with the properties their templates set.
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    public partial class CtaItemTemplate : Grid
    {
        public static readonly BindableProperty FirstRowHeightProperty = BindableProperty.Create(nameof(FirstRowHeight), typeof(GridLength), typeof(CtaItemTemplate), new GridLength(1, GridUnitType.Star));

        public static readonly BindableProperty SecondRowHeightProperty = BindableProperty.Create(nameof(SecondRowHeight), typeof(GridLength), typeof(CtaItemTemplate), new GridLength(1, GridUnitType.Star));

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(CtaItemTemplate), 16.0d);

        /// <summary>
        /// An image file name (Resources.Images), shown through the Image's source conversion.
        /// </summary>
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(CtaItemTemplate));

        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create(nameof(ImageHeight), typeof(double), typeof(CtaItemTemplate), 30.0d);

        public static readonly BindableProperty IsRedirectVisibleProperty = BindableProperty.Create(nameof(IsRedirectVisible), typeof(bool), typeof(CtaItemTemplate), false);

        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(CtaItemTemplate));

        public static readonly BindableProperty LabelMaxLinesProperty = BindableProperty.Create(nameof(LabelMaxLines), typeof(int), typeof(CtaItemTemplate), 3);

        public static readonly BindableProperty LabelVerticalOptionsProperty = BindableProperty.Create(nameof(LabelVerticalOptions), typeof(LayoutOptions), typeof(CtaItemTemplate), LayoutOptions.Start);

        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(CtaItemTemplate));

        public CtaItemTemplate()
        {
            InitializeComponent();
        }

        public GridLength FirstRowHeight
        {
            get => (GridLength)GetValue(FirstRowHeightProperty);
            set => SetValue(FirstRowHeightProperty, value);
        }

        public GridLength SecondRowHeight
        {
            get => (GridLength)GetValue(SecondRowHeightProperty);
            set => SetValue(SecondRowHeightProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public string Image
        {
            get => (string)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        public bool IsRedirectVisible
        {
            get => (bool)GetValue(IsRedirectVisibleProperty);
            set => SetValue(IsRedirectVisibleProperty, value);
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public int LabelMaxLines
        {
            get => (int)GetValue(LabelMaxLinesProperty);
            set => SetValue(LabelMaxLinesProperty, value);
        }

        public LayoutOptions LabelVerticalOptions
        {
            get => (LayoutOptions)GetValue(LabelVerticalOptionsProperty);
            set => SetValue(LabelVerticalOptionsProperty, value);
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }
    }
}
