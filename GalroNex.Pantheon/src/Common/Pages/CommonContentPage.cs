using GalroNex.Pantheon.Common.Components.NavigationBar;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages
{
    /// <summary>
    /// CommonContentPage contains all common functionalities shared by the app pages.
    /// Every app page should extend CommonContentPage
    /// </summary>
    public abstract class CommonContentPage : ContentPage
    {
        /// <summary>
        /// Protected because the class is abstract and only subclasses construct it.
        /// </summary>
        protected CommonContentPage()
        {
        }

        /// <summary>
        /// Shows or hides the navigation page's own bar over the given page (the app draws its own).
        /// </summary>
        protected static void SetHasNavigationBar(BindableObject page, bool value)
            => NavigationPage.SetHasNavigationBar(page, value);

        /// <summary>
        /// False until a page sets it. No change callback is attached, so readers must bind to it
        /// or poll it.
        /// </summary>
        public static readonly BindableProperty InitializedProperty =
            BindableProperty.Create(nameof(Initialized), typeof(bool), typeof(CommonContentPage), false,
                BindingMode.OneWay);

        public static readonly BindableProperty IsPageLoaderVisibleProperty =
            BindableProperty.Create(nameof(IsPageLoaderVisible), typeof(bool), typeof(CommonContentPage), false,
                BindingMode.OneWay);

        public static readonly BindableProperty IsNoAccessViewVisibleProperty =
            BindableProperty.Create(nameof(IsNoAccessViewVisible), typeof(bool), typeof(CommonContentPage), false,
                BindingMode.OneWay, propertyChanged: IsNoAccessViewVisiblePropertyChanged);

        public static readonly BindableProperty IsLoaderTransparentProperty =
            BindableProperty.Create(nameof(IsLoaderTransparent), typeof(bool), typeof(CommonContentPage), false,
                BindingMode.OneWay);

        /// <summary>
        /// This defaults to an empty string rather than null. The getter therefore returns a usable
        /// string until someone sets null explicitly.
        /// </summary>
        public static readonly BindableProperty LoaderTextProperty = BindableProperty.Create(nameof(LoaderText),
            typeof(string), typeof(CommonContentPage), string.Empty, BindingMode.OneWay);

        /// <summary>
        /// This default is a null object. Xamarin.Forms replaces a null default of a value-type
        /// property with that type's default, so the getter's bool cast reads false. The same holds
        /// for IsOverlayVisible and IsHelpToolbarItemVisible.
        /// </summary>
        public static readonly BindableProperty IsKeyboardVisibleProperty = BindableProperty.Create(
            nameof(IsKeyboardVisible), typeof(bool), typeof(CommonContentPage), default,
            BindingMode.OneWay);

        /// <summary>
        /// The title, back button, navigation bar and separator all default to visible. A page only
        /// sets the ones it wants hidden.
        /// </summary>
        public static readonly BindableProperty IsTitleVisibleProperty =
            BindableProperty.Create(nameof(IsTitleVisible), typeof(bool), typeof(CommonContentPage), true,
                BindingMode.OneWay);

        public static readonly BindableProperty IsBackButtonVisibleProperty =
            BindableProperty.Create(nameof(IsBackButtonVisible), typeof(bool), typeof(CommonContentPage), true,
                BindingMode.OneWay);

        public static readonly BindableProperty IsNavigationBarVisibleProperty =
            BindableProperty.Create(nameof(IsNavigationBarVisible), typeof(bool), typeof(CommonContentPage), true,
                BindingMode.OneWay);

        /// <summary>
        /// Pages show an arrow unless they choose another BackButtonStyle.
        /// </summary>
        public static readonly BindableProperty BackButtonStyleProperty = BindableProperty.Create(
            nameof(BackButtonStyle), typeof(BackButtonStyle), typeof(CommonContentPage), BackButtonStyle.Arrow,
            BindingMode.OneWay);

        public static readonly BindableProperty IsOverlayVisibleProperty =
            BindableProperty.Create(nameof(IsOverlayVisible), typeof(bool), typeof(CommonContentPage), default,
                BindingMode.OneWay);

        /// <summary>
        /// Start keeps the overlay at the leading edge of the bar unless a page overrides it.
        /// </summary>
        public static readonly BindableProperty NavigationBarOverlayHorizontalOptionsProperty = BindableProperty.Create(
            nameof(NavigationBarOverlayHorizontalOptions), typeof(LayoutOptions), typeof(CommonContentPage),
            LayoutOptions.Start,
            BindingMode.OneWay);

        /// <summary>
        /// This default is null, so the getter returns null until a page assigns an overlay view.
        /// </summary>
        public static readonly BindableProperty NavigationBarOverlayProperty = BindableProperty.Create(
            nameof(NavigationBarOverlay), typeof(View), typeof(CommonContentPage), default,
            BindingMode.OneWay);

        public static readonly BindableProperty IsHelpToolbarItemVisibleProperty = BindableProperty.Create(
            nameof(IsHelpToolbarItemVisible), typeof(bool), typeof(CommonContentPage), default,
            BindingMode.OneWay);

        public static readonly BindableProperty IsNavigationBarSeparatorVisibleProperty = BindableProperty.Create(
            nameof(IsNavigationBarSeparatorVisible), typeof(bool), typeof(CommonContentPage), true,
            BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the value of NavigationBar visible property. Default value is true.
        /// </summary>
        public bool IsNavigationBarVisible
        {
            get => (bool)GetValue(IsNavigationBarVisibleProperty);
            set => SetValue(IsNavigationBarVisibleProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of NavigationBar Title visible property. Default value is true.
        /// </summary>
        public bool IsTitleVisible
        {
            get => (bool)GetValue(IsTitleVisibleProperty);
            set => SetValue(IsTitleVisibleProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the back button visible property.
        /// Default value is true.
        /// </summary>

        public bool IsBackButtonVisible
        {
            get => (bool)GetValue(IsBackButtonVisibleProperty);
            set => SetValue(IsBackButtonVisibleProperty, value);
        }

        /// <summary>
        /// Gets or sets the style of the back button.
        /// Default value is arrow.
        /// </summary>

        public BackButtonStyle BackButtonStyle
        {
            get => (BackButtonStyle)GetValue(BackButtonStyleProperty);
            set => SetValue(BackButtonStyleProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the NavigationBar overlay visible property.
        /// Default is false.
        /// </summary>

        public bool IsOverlayVisible
        {
            get => (bool)GetValue(IsOverlayVisibleProperty);
            set => SetValue(IsOverlayVisibleProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the horizontal options for the NavigationBar overlay area.
        /// Default is LayoutOptions.Start.
        /// </summary>

        public LayoutOptions NavigationBarOverlayHorizontalOptions
        {
            get => (LayoutOptions)GetValue(NavigationBarOverlayHorizontalOptionsProperty);
            set => SetValue(NavigationBarOverlayHorizontalOptionsProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the NavigationBar overlay property.
        /// </summary>

        public View NavigationBarOverlay
        {
            get => (View) GetValue(NavigationBarOverlayProperty);
            set => SetValue(NavigationBarOverlayProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the Help Toolbar Item visible property.
        /// Default value is false.
        /// </summary>

        public bool IsHelpToolbarItemVisible
        {
            get => (bool) GetValue(IsHelpToolbarItemVisibleProperty);
            set => SetValue(IsHelpToolbarItemVisibleProperty, value);
        }

        /// <summary>
        /// Gets or sets if the Navigation Bar has a bottom separator line color.
        /// Default value is true.
        /// </summary>

        public bool IsNavigationBarSeparatorVisible
        {
            get => (bool)GetValue(IsNavigationBarSeparatorVisibleProperty);
            set => SetValue(IsNavigationBarSeparatorVisibleProperty, value);
        }

        /// <summary>
        /// Gets or sets if the keyboard is visible
        /// Default value is false.
        /// </summary>
        public bool IsKeyboardVisible
        {
            get => (bool)GetValue(IsKeyboardVisibleProperty);
            set => SetValue(IsKeyboardVisibleProperty, value);
        }

        /// <summary>
        /// Gets or sets whether the page has been initialized.
        /// </summary>
        public bool Initialized
        {
            get => (bool)GetValue(InitializedProperty);
            set => SetValue(InitializedProperty, value);
        }

        /// <summary>
        ///  Gets or sets whether the page Loader is transparent
        /// </summary>
        public bool IsLoaderTransparent
        {
            get => (bool)GetValue(IsLoaderTransparentProperty);
            set => SetValue(IsLoaderTransparentProperty, value);
        }

        /// <summary>
        ///  Gets or sets the view loader text
        /// </summary>
        public string LoaderText
        {
            get => (string)GetValue(LoaderTextProperty);
            set => SetValue(LoaderTextProperty, value);
        }

        /// <summary>
        ///  Gets or sets whether the view is in No access to see this page mode
        /// </summary>
        public bool IsNoAccessViewVisible
        {
            get => (bool)GetValue(IsNoAccessViewVisibleProperty);
            set => SetValue(IsNoAccessViewVisibleProperty, value);
        }

        /// <summary>
        ///  Gets or sets whether the view loader is visible
        /// </summary>
        public bool IsPageLoaderVisible
        {
            get => (bool)GetValue(IsPageLoaderVisibleProperty);
            set => SetValue(IsPageLoaderVisibleProperty, value);
        }

        /// <summary>
        /// Xamarin.Forms calls this only when the stored value actually changes. Setting the same
        /// value twice does not run it again, and the initial default of false never runs it. A
        /// subclass therefore is not told about the starting hidden state.
        /// </summary>
        private static void IsNoAccessViewVisiblePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            // The property is registered with CommonContentPage as its declaring type, so the
            // bindable object handed in here is expected to be such a page. The direct cast throws
            // InvalidCastException otherwise.
            var page = (CommonContentPage) bindable;

            // The pattern match passes on only a boxed bool. For any other value, the subclass is
            // not notified.
            if (newvalue is bool isNoAccessMode)
            {
                page?.IsNoAccessViewVisiblePropertyChanged(isNoAccessMode);
            }
        }

        /// <summary>
        /// IsNoAccessViewVisible property has changed
        /// </summary>
        protected abstract void IsNoAccessViewVisiblePropertyChanged(bool isNoAccessViewVisible);
    }
}
