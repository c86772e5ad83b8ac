/*
 * A StackLayout-based view that exposes a title, a value and a bottom-separator flag as bindable
 * properties, so callers can set them directly or bind them in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DetailsView : StackLayout
    {
        /// <summary>
        /// Registers FieldTitle with the binding system; it defaults to null and binds one-way, so
        /// changes flow from the source into the view only.
        /// </summary>
        public static readonly BindableProperty FieldTitleProperty = BindableProperty.Create(nameof(FieldTitle), typeof(string), typeof(DetailsView), default(string), BindingMode.OneWay, default, default, default, default, default);
        public static readonly BindableProperty FieldValueProperty = BindableProperty.Create(nameof(FieldValue), typeof(string), typeof(DetailsView), default(string), BindingMode.OneWay, default, default, default, default, default);
        /// <summary>
        /// Defaults to true, so the separator flag stays on unless a caller sets it false.
        /// </summary>
        public static readonly BindableProperty IsBottomSeparatorVisibleProperty = BindableProperty.Create(nameof(IsBottomSeparatorVisible), typeof(bool), typeof(DetailsView), true, BindingMode.OneWay, default, default, default, default, default);

        public string FieldTitle
        {
            // Reading through GetValue returns whatever a binding, style or direct set last
            // stored.
            get => (string)GetValue(FieldTitleProperty);
            set => SetValue(FieldTitleProperty, value);
        }
        public string FieldValue
        {
            get => (string)GetValue(FieldValueProperty);
            set => SetValue(FieldValueProperty, value);
        }
        public bool IsBottomSeparatorVisible
        {
            get => (bool)GetValue(IsBottomSeparatorVisibleProperty);
            set => SetValue(IsBottomSeparatorVisibleProperty, value);
        }

        public DetailsView()
        {
            // Builds the child elements from this view's XAML, which the XamlCompilation attribute
            // compiles at build time.
            InitializeComponent();
        }
    }
}
