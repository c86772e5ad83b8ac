/*
 * The NavigationBar grid is its own binding context. It exposes an icon source read from stored
 * preferences, plus title and initials sources that mirror the Title and InitialsToolbarItem
 * properties. When either underlying property changes, it raises a notification for its mirror as
 * well, so bindings refresh. It also builds in code a data template for toolbar items that shows
 * either an icon-and-title row or a round initials badge, taking styles and converters from its
 * own resources or the application's. The product-change command is created before the XAML is
 * loaded.
 */
using Essential;
using GalroNex.Pantheon.Core.Abstractions.Controller;
using GalroNex.Pantheon.Core.Common.Managers.Controller;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Interfaces;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.IncomingDataContracts.Enums;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.NavigationBar
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class NavigationBar : Grid
    {
        #region Private Members

        /// <summary>
        /// Backs ExecuteProductChangeCommand; no default value is given, so it holds null until the
        /// constructor assigns the command.
        /// </summary>
        private static readonly BindableProperty ExecuteProductChangeCommandProperty =
            BindableProperty.Create(nameof(ExecuteProductChangeCommand), typeof(ICommand), typeof(NavigationBar));

        /// <summary>
        /// Backs IsToolBarExpanded as a bool, so it reads false until something sets it.
        /// </summary>
        private static readonly BindableProperty IsToolBarExpandedProperty =
            BindableProperty.Create(nameof(IsToolBarExpanded), typeof(bool), typeof(NavigationBar));

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor method for the <see cref="NavigationBar"/>
        /// </summary>
        public NavigationBar()
        {
            // Assigned before InitializeComponent so the command already exists when the XAML
            // bindings are first evaluated; each tap hands its IProduct parameter to
            // ExecuteProductChange and awaits it.
            ExecuteProductChangeCommand = new Command<IProduct>(async (product) => await ExecuteProductChange(product));

            InitializeComponent();

            // Set after InitializeComponent so bindings in the XAML resolve against this control's
            // own properties, such as IconSource and TitleSource.
            BindingContext = this;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Defines the Icon Source for the navigation bar
        /// </summary>
        public string IconSource
        {
            // A missing or empty "ApplicationCompanyIcon" preference falls back to the bundled
            // banner image; any other value is resolved through
            // ControllerUtils.GetFileImageSource. This getter raises no change notification, so a
            // later change to the preference is only picked up when the binding reads the property
            // again.
            get => string.IsNullOrEmpty(Preferences.Get("ApplicationCompanyIcon", string.Empty)) ? "iwg_banner.png" :
                    ControllerUtils.GetFileImageSource(Preferences.Get("ApplicationCompanyIcon", string.Empty));
        }

        /// <summary>
        /// Defines the Title Source for the navigation bar
        /// </summary>
        public string TitleSource => Title;

        /// <summary>
        /// Defines the Initials Source for the navigation bar
        /// </summary>
        public string InitialsToolbarItemSource => InitialsToolbarItem;

        #endregion

        #region Public Methods         

        /// <summary>
        /// Method to handler the property changes
        /// </summary>
        /// <param name="propertyName"></param>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            // The base call runs first so listeners always see the original property's
            // notification before any derived one.
            base.OnPropertyChanged(propertyName);

            // TitleSource and InitialsToolbarItemSource only mirror other properties, so they need
            // their own notification. Setting Title raises "Title", then "TitleSource"; that
            // second call re-enters this method, matches no case and stops.
            switch (propertyName)
            {
                case nameof(Title):
                    OnPropertyChanged(nameof(TitleSource));
                    break;
                case nameof(InitialsToolbarItem):
                    OnPropertyChanged(nameof(InitialsToolbarItemSource));
                    break;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the template used to display a single toolbar item
        /// </summary>
        /// <returns>The toolbar item template</returns>
        private DataTemplate CreateToolbarItemTemplate()
        {
            // The factory runs once per displayed item, and every binding inside it reads from
            // that item's binding context, not from this control.
            return new DataTemplate(() =>
            {
                var itemGrid = new Grid
                {
                    VerticalOptions = LayoutOptions.Center
                };
                itemGrid.SetBinding(AutomationIdProperty, "AutomationId");
                itemGrid.SetBinding(IsVisibleProperty, "IsVisible");

                var tapGesture = new TapGestureRecognizer();
                // A tap anywhere on the item's grid executes the item's own Command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "Command");
                itemGrid.GestureRecognizers.Add(tapGesture);

                var iconLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center
                };
                // With the inverse converter, this layout shows only for non-initials items, while
                // the initials frame below shows only for initials items, so exactly one of the
                // two is visible.
                iconLayout.SetBinding(IsVisibleProperty, "IsInitialsToolbarItem",
                    converter: (IValueConverter)GetResource("InverseBoolConverter"));

                var iconImage = new Image
                {
                    Margin = new Thickness(5, 0),
                    Style = (Style)GetResource("IconStyle"),
                    VerticalOptions = LayoutOptions.Center
                };
                // The image is hidden whenever the item has a null IconSource, leaving only the
                // title.
                iconImage.SetBinding(IsVisibleProperty, "IconSource",
                    converter: (IValueConverter)GetResource("NotNullConverter"));
                iconImage.SetBinding(Image.SourceProperty, "IconSource");
                iconLayout.Children.Add(iconImage);

                var titleLabel = new Label
                {
                    Margin = new Thickness(5, 0),
                    Style = (Style)GetResource("TextIconStyle"),
                    TextColor = (Color)GetResource("PrimaryColor"),
                    VerticalOptions = LayoutOptions.Center
                };
                // The title label is hidden when Title is null or empty, so icon-only items show
                // just the image.
                titleLabel.SetBinding(IsVisibleProperty, "Title",
                    converter: (IValueConverter)GetResource("NotNullOrEmptyConverter"));
                titleLabel.SetBinding(Label.TextProperty, "Title");

                // When the item's IsEnabled binding matches "false", the title colour switches
                // from PrimaryColor to the DisabledColor resource.
                var disabledTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsEnabled"),
                    Value = "false"
                };
                disabledTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = GetResource("DisabledColor")
                });
                titleLabel.Triggers.Add(disabledTrigger);
                iconLayout.Children.Add(titleLabel);

                itemGrid.Children.Add(iconLayout);

                // A 30 by 30 frame with a corner radius of 15 renders as a circle around the
                // initials.
                var initialsFrame = new Frame
                {
                    Margin = new Thickness(5, 0),
                    Padding = new Thickness(0),
                    BackgroundColor = (Color)GetResource("PageBackgroundColor"),
                    CornerRadius = 15f,
                    HasShadow = false,
                    HeightRequest = 30,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 30
                };
                initialsFrame.SetBinding(IsVisibleProperty, "IsInitialsToolbarItem");

                var initialsLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Style = (Style)GetResource("InitialsLabel"),
                    VerticalOptions = LayoutOptions.Center
                };
                // The initials badge shows the item's Title passed through the uppercase
                // converter.
                initialsLabel.SetBinding(Label.TextProperty, "Title",
                    converter: (IValueConverter)GetResource("UppercaseConverter"));
                initialsFrame.Content = initialsLabel;

                itemGrid.Children.Add(initialsFrame);

                return itemGrid;
            });
        }

        /// <summary>
        /// Looks up a resource on the navigation bar, falling back to the application resources
        /// </summary>
        /// <param name="key">The resource key</param>
        /// <returns>The resource value</returns>
        private object GetResource(string key)
        {
            // The control's own resources are checked first, so a local key hides an
            // application-level one with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Returns null when there is no current application; the callers' casts to Style or
            // Color then rely on the key resolving.
            return Application.Current?.Resources[key];
        }

        #endregion
    }
}
