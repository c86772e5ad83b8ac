/*
 * Base page for full-screen popups that puts derived content inside a shared popup template and
 * exposes loader, right-button, dismiss-button, navigation-bar and tooltip state as properties.
 * The constructor applies the shared flow direction, loads the XAML, binds the three loader
 * properties to names on the binding context and then installs BasePopupTemplate. The hardware
 * back button is routed to the view model's DismissCommand instead of closing the popup directly.
 * Tooltip requests are handed to TooltipHelper together with this page, which holds the tooltip
 * state in DisplayedTooltip, DisplayedTooltipAssociatedObject and TooltipContainer.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Navigation;
using Rg.Plugins.Popup.Enums;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseFullPagePopupPage : AbstractPopupPage, IEnableLogger, ITooltipAware
    {
        private StackLayout _tooltipContainer;

        public BaseFullPagePopupPage()
        {
            this.Log().LogMethodStart($"{GetType().Name} BaseFullPagePopupPage Started");
            // Set before InitializeComponent, so the direction is already on the page when the
            // XAML children are added beneath it.
            FlowDirection = FlowDirectionHelper.Instance.Direction;
            InitializeComponent();
            this.Log().Debug($"{GetType().Name} Initialized. Let's setup bindings for BaseFullPagePopupPage");
            // These paths resolve against whatever BindingContext is set later; if the context
            // lacks a property, the page keeps the defaults declared below: false, false and an
            // empty string.
            this.SetBinding(IsPageLoaderVisibleProperty, "IsLoading");
            this.SetBinding(IsLoaderTransparentProperty, "IsLoaderTransparent");
            this.SetBinding(LoaderTextProperty, "LoaderText");
            // Every instance gets this template, so a derived page that wants another one must
            // assign it after this constructor has run.
            ControlTemplate = new ControlTemplate(typeof(BasePopupTemplate));

            // Taps on the backdrop do not close the popup, so it is dismissed through the back
            // button or the view model.
            CloseWhenBackgroundIsClicked = false;

            this.Log().LogMethodEnd($"{GetType().Name} BaseFullPagePopupPage Finished");
        }

        /// <summary>
        /// Plain CLR property, not bindable, that forwards to the viewContent element from the
        /// XAML; it works only once InitializeComponent has created that element.
        /// </summary>
        public View ViewContent
        {
            get => viewContent.Content;
            set => viewContent.Content = value;
        }
        public ImageSource RightIconSource
        {
            get => (ImageSource)GetValue(RightIconSourceProperty);
            set => SetValue(RightIconSourceProperty, value);
        }
        public static readonly BindableProperty RightIconSourceProperty =
            BindableProperty.Create(nameof(RightIconSource), typeof(ImageSource), typeof(BaseFullPagePopupPage), default(ImageSource), coerceValue: null);

        public string RightButtonText
        {
            get => (string)GetValue(RightButtonTextProperty);
            set => SetValue(RightButtonTextProperty, value);
        }
        public static readonly BindableProperty RightButtonTextProperty =
            BindableProperty.Create(nameof(RightButtonText), typeof(string), typeof(BaseFullPagePopupPage), default(string), coerceValue: null);

        public ICommand RightButtonCommand
        {
            get => (ICommand)GetValue(RightButtonCommandProperty);
            set => SetValue(RightButtonCommandProperty, value);
        }
        public static readonly BindableProperty RightButtonCommandProperty =
            BindableProperty.Create(nameof(RightButtonCommand), typeof(ICommand), typeof(BaseFullPagePopupPage), default(ICommand), coerceValue: null);

        public bool IsPageLoaderVisible
        {
            get => (bool)GetValue(IsPageLoaderVisibleProperty);
            set => SetValue(IsPageLoaderVisibleProperty, value);
        }
        public static readonly BindableProperty IsPageLoaderVisibleProperty =
            BindableProperty.Create(nameof(IsPageLoaderVisible), typeof(bool), typeof(BaseFullPagePopupPage), false, coerceValue: null);
        public bool IsDismissButtonVisible
        {
            get => (bool)GetValue(IsDismissButtonVisibleProperty);
            set => SetValue(IsDismissButtonVisibleProperty, value);
        }
        /// <summary>
        /// Defaults to true, unlike the other visibility flags here, which default to false.
        /// </summary>
        public static readonly BindableProperty IsDismissButtonVisibleProperty =
            BindableProperty.Create(nameof(IsDismissButtonVisible), typeof(bool), typeof(BaseFullPagePopupPage), true, coerceValue: null);
        public bool IsLoaderTransparent
        {
            get => (bool)GetValue(IsLoaderTransparentProperty);
            set => SetValue(IsLoaderTransparentProperty, value);
        }
        public static readonly BindableProperty IsLoaderTransparentProperty =
            BindableProperty.Create(nameof(IsLoaderTransparent), typeof(bool), typeof(BaseFullPagePopupPage), false, coerceValue: null);
        public string LoaderText
        {
            get => (string)GetValue(LoaderTextProperty);
            set => SetValue(LoaderTextProperty, value);
        }
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly BindableProperty LoaderTextProperty =
            BindableProperty.Create(nameof(LoaderText), typeof(string), typeof(BaseFullPagePopupPage), string.Empty, coerceValue: null);

        public View NavigationBarContent
        {
            get => (View)GetValue(NavigationBarContentProperty);
            set => SetValue(NavigationBarContentProperty, value);
        }
        public static readonly BindableProperty IsNavigationBarContentVisibleProperty =
            BindableProperty.Create(nameof(IsNavigationBarContentVisible), typeof(bool), typeof(BaseFullPagePopupPage), false, coerceValue: null);

        public bool IsNavigationBarContentVisible
        {
            get => (bool)GetValue(IsNavigationBarContentVisibleProperty);
            set => SetValue(IsNavigationBarContentVisibleProperty, value);
        }
        public static readonly BindableProperty NavigationBarContentProperty =
            BindableProperty.Create(nameof(NavigationBarContent), typeof(View), typeof(BaseFullPagePopupPage), default(View), coerceValue: null);
        public bool RightButtonVisible
        {
            get => (bool)GetValue(RightButtonVisibleProperty);
            set => SetValue(RightButtonVisibleProperty, value);
        }

        /// <summary>
        /// Auto-property with no change notification, unlike TooltipContainer, so bindings are not
        /// updated when it changes.
        /// </summary>
        public ITooltip DisplayedTooltip { get; set; }

        public static readonly BindableProperty RightButtonVisibleProperty =
            BindableProperty.Create(nameof(RightButtonVisible), typeof(bool), typeof(BaseFullPagePopupPage), false, coerceValue: null);
        public View DisplayedTooltipAssociatedObject { get; set; }

        public StackLayout TooltipContainer
        {
            get => _tooltipContainer;
            set
            {
                // Raises PropertyChanged only when the reference changes, so assigning the same
                // container twice notifies once.
                if (_tooltipContainer != value)
                {
                    _tooltipContainer = value;
                    OnPropertyChanged();
                }
            }
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as IPopupViewModel)?.DismissCommand?.SafeExecute();

            // Returning true marks the back press as handled, so the page never closes itself
            // here. If the binding context is not an IPopupViewModel or has no DismissCommand, the
            // press is simply swallowed.
            return true;
        }
        public void ToggleTooltip(
            View associatedObject,
            string text,
            ImageSource icon = null,
            ImageSource toggledIcon = null,
            LayoutOptions horizontalOptions = default,
            double iconRotation = 0.0D)
        {
            // Passes this page as the ITooltipAware host, so the helper can use its tooltip
            // properties; with the defaults, horizontalOptions is default(LayoutOptions) and there
            // is no icon rotation.
            TooltipHelper.ToggleTooltip(this, associatedObject, text, icon, toggledIcon, horizontalOptions, iconRotation);
        }

        public void ToggleTooltipWithTrailingContent(
            View associatedObject,
            View trailingContent,
            ImageSource icon = null,
            ImageSource toggledIcon = null,
            LayoutOptions horizontalOptions = default,
            double iconRotation = 0.0D)
        {
            // Same forwarding as ToggleTooltip, but the tooltip shows a caller-supplied view
            // instead of text.
            TooltipHelper.ToggleTooltipWithTrailingContent(this, associatedObject, trailingContent, icon, toggledIcon, horizontalOptions, iconRotation);
        }

        /// <summary>
        /// Always returns null, so a caller asking this page for its navigation bar gets none.
        /// </summary>
        public VisualElement GetNavigationBar() => null;
    }
}
