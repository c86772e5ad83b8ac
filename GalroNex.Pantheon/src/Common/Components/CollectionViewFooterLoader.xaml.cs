using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A custom footer loader that collapses to zero height while it is not running, so it appears and disappears
    /// instead of overlapping the content.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CollectionViewFooterLoader : AbsoluteLayout
    {
        #region Bindable properties

        /// <summary>
        /// Backing store for IsLoading
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(CollectionViewFooterLoader), default(bool), BindingMode.OneWay);

        #endregion

        #region Public properties

        /// <summary>
        /// Bound in XAML to the loader's IsRunning and IsVisible. When the loader stops running, a
        /// trigger sets the height to 0; otherwise it stays at 80. Defaults to false, so the footer
        /// starts collapsed.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return (bool)GetValue(IsLoadingProperty);
            }
            set
            {
                SetValue(IsLoadingProperty, value);
            }
        }

        #endregion

        #region Constructors

        public CollectionViewFooterLoader()
        {
            // Creates the loader and its bindings.
            InitializeComponent();
        }

        #endregion
    }
}
