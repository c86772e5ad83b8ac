/*
 * Defines a reusable content view whose layout comes from compiled XAML and which exposes five
 * one-way bindable properties: a loading flag, a supplied content view, a loading margin, loader
 * text and a loader-transparency flag. Each CLR property only wraps GetValue/SetValue on its
 * static BindableProperty, so values set in markup, in code or through a binding all land in the
 * same bindable store.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseContentView : ContentView
    {
        public BaseContentView()
        {
            // Builds the XAML-declared tree; with XamlCompilation set to Compile, markup errors
            // surface at build time rather than at runtime.
            InitializeComponent();
        }

        /// <summary>
        /// OneWay bindings carry values from the source into this view only; the default of false
        /// means the view starts not loading.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create
            (
                propertyName: nameof(IsLoading),
                returnType: typeof(bool),
                declaringType: typeof(BaseContentView),
                defaultValue: false,
                defaultBindingMode: BindingMode.OneWay
            );
        
        public bool IsLoading
        {
            // The cast matches the returnType given to BindableProperty.Create, so the getter
            // unboxes a bool.
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        /// <summary>
        /// Typed as View with a null default, so no content is present until a consumer sets one.
        /// </summary>
        public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create
            (
                propertyName: nameof(ContentTemplate),
                returnType: typeof(View),
                declaringType: typeof(BaseContentView),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay
            );
        
        public View ContentTemplate
        {
            get => (View)GetValue(ContentTemplateProperty);
            set => SetValue(ContentTemplateProperty, value);
        }

        /// <summary>
        /// default(Thickness) is zero on every side, so no margin applies unless one is set.
        /// </summary>
        public static readonly BindableProperty LoadingMarginProperty = BindableProperty.Create
            (
                propertyName: nameof(LoadingMargin),
                returnType: typeof(Thickness),
                declaringType: typeof(BaseContentView),
                defaultValue: default(Thickness),
                defaultBindingMode: BindingMode.OneWay
            );
        
        public Thickness LoadingMargin
        {
            get => (Thickness)GetValue(LoadingMarginProperty);
            set => SetValue(LoadingMarginProperty, value);
        }
        
        /// <summary>
        /// The empty-string default keeps the getter non-null until a null is set or bound.
        /// </summary>
        public static readonly BindableProperty LoaderTextProperty = BindableProperty.Create
            (
                propertyName: nameof(LoaderText),
                returnType: typeof(string),
                declaringType: typeof(BaseContentView),
                defaultValue: string.Empty,
                defaultBindingMode: BindingMode.OneWay
            );
        
        public string LoaderText
        {
            get => (string)GetValue(LoaderTextProperty);
            set => SetValue(LoaderTextProperty, value);
        }
        
        /// <summary>
        /// Defaults to false, like IsLoading, and is likewise a OneWay bindable property.
        /// </summary>
        public static readonly BindableProperty IsLoaderTransparentProperty = BindableProperty.Create
            (
                propertyName: nameof(IsLoaderTransparent),
                returnType: typeof(bool),
                declaringType: typeof(BaseContentView),
                defaultValue: false,
                defaultBindingMode: BindingMode.OneWay
            );
        
        public bool IsLoaderTransparent
        {
            get => (bool)GetValue(IsLoaderTransparentProperty);
            set => SetValue(IsLoaderTransparentProperty, value);
        }
    }
}
