/*
 * A Xamarin.Forms content view that exposes five bindable properties for a loading state: a
 * loading flag, a hosted view, a margin, loader text and a transparency flag. Each CLR property
 * only forwards to GetValue and SetValue on its static BindableProperty. Bindings, styles and
 * direct assignment therefore all read and write one stored value. The constructor builds the view
 * from its companion XAML.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.QuickAccess
{
    public partial class QuickAccessBaseContentView : Xamarin.Forms.ContentView
    {
        /// <summary>
        /// Defaults to false, so a new view starts out not loading.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty =
            BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(QuickAccessBaseContentView), false);
        /// <summary>
        /// Typed as View with a null default, so any single view can be assigned.
        /// </summary>
        public static readonly BindableProperty ContentTemplateProperty =
            BindableProperty.Create(nameof(ContentTemplate), typeof(View), typeof(QuickAccessBaseContentView), default(View));
        public static readonly BindableProperty LoadingMarginProperty =
            BindableProperty.Create(nameof(LoadingMargin), typeof(Thickness), typeof(QuickAccessBaseContentView), default(Thickness));
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly BindableProperty LoaderTextProperty =
            BindableProperty.Create(nameof(LoaderText), typeof(string), typeof(QuickAccessBaseContentView), string.Empty);
        public static readonly BindableProperty IsLoaderTransparentProperty =
            BindableProperty.Create(nameof(IsLoaderTransparent), typeof(bool), typeof(QuickAccessBaseContentView), false);

        public QuickAccessBaseContentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The nameof names passed to Create match these wrappers, which lets bindings resolve each
        /// property by name.
        /// </summary>
        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public View ContentTemplate
        {
            get => (View)GetValue(ContentTemplateProperty);
            set => SetValue(ContentTemplateProperty, value);
        }

        public Thickness LoadingMargin
        {
            get => (Thickness)GetValue(LoadingMarginProperty);
            set => SetValue(LoadingMarginProperty, value);
        }

        public string LoaderText
        {
            get => (string)GetValue(LoaderTextProperty);
            set => SetValue(LoaderTextProperty, value);
        }

        public bool IsLoaderTransparent
        {
            get => (bool)GetValue(IsLoaderTransparentProperty);
            set => SetValue(IsLoaderTransparentProperty, value);
        }
    }
}
