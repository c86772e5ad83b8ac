/*
 * Builds a navigation bar in code as a one-row grid whose back button, overlay, title and toolbar
 * all share that cell, so later children draw over earlier ones. Public bindable properties drive
 * those children through bindings whose source is the control itself, so setting Title or
 * IsOverlayVisible updates the view without any binding context. Toolbar entries come from the
 * ToolbarItems collection, laid out by a bindable layout with a template loader. Resource keys
 * resolve first in the control's own dictionary, then in the application's.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.NavigationBar
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class NavigationBar : Grid
    {
        private NavigationBar navigationBar;
        private StackLayout toolbar;

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(NavigationBar));

        public static readonly BindableProperty IsTitleVisibleProperty =
            BindableProperty.Create(nameof(IsTitleVisible), typeof(bool), typeof(NavigationBar), true);

        public static readonly BindableProperty IsBackButtonVisibleProperty =
            BindableProperty.Create(nameof(IsBackButtonVisible), typeof(bool), typeof(NavigationBar), true);

        public static readonly BindableProperty BackButtonStyleProperty =
            BindableProperty.Create(nameof(BackButtonStyle), typeof(BackButtonStyle), typeof(NavigationBar), BackButtonStyle.Arrow);

        public static readonly BindableProperty BackButtonCommandProperty =
            BindableProperty.Create(nameof(BackButtonCommand), typeof(ICommand), typeof(NavigationBar));

        public static readonly BindableProperty OverlayProperty =
            BindableProperty.Create(nameof(Overlay), typeof(View), typeof(NavigationBar));

        public static readonly BindableProperty OverlayHorizontalOptionsProperty =
            BindableProperty.Create(nameof(OverlayHorizontalOptions), typeof(LayoutOptions), typeof(NavigationBar), LayoutOptions.Start);

        /// <summary>
        /// Defaults to false, so an assigned Overlay stays hidden until this is set true.
        /// </summary>
        public static readonly BindableProperty IsOverlayVisibleProperty =
            BindableProperty.Create(nameof(IsOverlayVisible), typeof(bool), typeof(NavigationBar), false);

        public NavigationBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lock held while the toolbar items are replaced.
        /// </summary>
        public object Sync { get; } = new object();

        /// <summary>
        /// Get-only and bound as the toolbar's items source, so entries are changed by adding to or
        /// removing from this one collection.
        /// </summary>
        public ObservableCollection<ToolbarItem> ToolbarItems { get; } = new ObservableCollection<ToolbarItem>();

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsTitleVisible
        {
            get => (bool)GetValue(IsTitleVisibleProperty);
            set => SetValue(IsTitleVisibleProperty, value);
        }

        public bool IsBackButtonVisible
        {
            get => (bool)GetValue(IsBackButtonVisibleProperty);
            set => SetValue(IsBackButtonVisibleProperty, value);
        }

        public BackButtonStyle BackButtonStyle
        {
            get => (BackButtonStyle)GetValue(BackButtonStyleProperty);
            set => SetValue(BackButtonStyleProperty, value);
        }

        public ICommand BackButtonCommand
        {
            get => (ICommand)GetValue(BackButtonCommandProperty);
            set => SetValue(BackButtonCommandProperty, value);
        }

        public View Overlay
        {
            get => (View)GetValue(OverlayProperty);
            set => SetValue(OverlayProperty, value);
        }

        public LayoutOptions OverlayHorizontalOptions
        {
            get => (LayoutOptions)GetValue(OverlayHorizontalOptionsProperty);
            set => SetValue(OverlayHorizontalOptionsProperty, value);
        }

        public bool IsOverlayVisible
        {
            get => (bool)GetValue(IsOverlayVisibleProperty);
            set => SetValue(IsOverlayVisibleProperty, value);
        }

        /// <summary>
        /// Converters and styles go into the local dictionary before any child is built, because
        /// later GetStaticResource calls for "BackButtonStyle" and
        /// "EqualHorizontalThicknessConverter" find them there. Keys such as "PantheonIcons",
        /// "LightBackgroundColor" and "DarkTextColor" must come from the application, since casting
        /// a missing entry to Color fails. The tap recognizer sits on the padded ContentView, so
        /// the back button's hit area is the 20-wide image plus 16 per side, 52 wide. The toolbar
        /// is created before the title because the title's margin binds to the toolbar's Width.
        /// </summary>
        private void InitializeComponent()
        {
            navigationBar = this;

            var resources = new ResourceDictionary();
            Resources = resources;

            resources.Add("NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter());
            resources.Add("NotNullConverter", new IsNotNullConverter());
            resources.Add("UppercaseConverter", new TextUpperCaseConverter());
            resources.Add("EqualHorizontalThicknessConverter", new EqualHorizontalThicknessConverter
            {
                MinimumValue = 40d,
                Offset = 10d
            });

            var iconStyle = new Style(typeof(Image));
            iconStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 24d });
            iconStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 24d });
            iconStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.AspectFit });
            resources.Add("IconStyle", iconStyle);

            var backButtonStyle = new Style(typeof(Image));
            backButtonStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.AspectFit });
            resources.Add("BackButtonStyle", backButtonStyle);

            var textIconStyle = new Style(typeof(Label));
            textIconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetStaticResource("PrimaryColor") });
            textIconStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = new DynamicResource("LatoRegular") });
            textIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            textIconStyle.Setters.Add(new Setter { Property = Label.CharacterSpacingProperty, Value = 2.63 });
            resources.Add("TextIconStyle", textIconStyle);

            var initialsLabelStyle = new Style(typeof(Label));
            initialsLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            initialsLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetStaticResource("DarkTextColor") });
            initialsLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = new DynamicResource("LatoBold") });
            resources.Add("InitialsLabel", initialsLabelStyle);

            BackgroundColor = (Color)GetStaticResource("LightBackgroundColor");
            HeightRequest = 50d;
            RowSpacing = 0d;
            RowDefinitions.Add(new RowDefinition());

            var backButtonImage = new Image
            {
                AutomationId = "BackButtonImage",
                HeightRequest = 20d,
                Rotation = (double)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.Rotation }).ProvideValue(null),
                Style = (Style)GetStaticResource("BackButtonStyle"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20d,
                Source = new FontImageSource
                {
                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                    Glyph = "\uE901",
                    Size = 20d,
                    Color = (Color)GetStaticResource("DarkTextColor")
                }
            };

            var closeButtonTrigger = new DataTrigger(typeof(Image))
            {
                Binding = new Binding("BackButtonStyle", source: this),
                Value = "X"
            };
            closeButtonTrigger.Setters.Add(new Setter
            {
                Property = Image.SourceProperty,
                Value = new FontImageSource
                {
                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                    Glyph = "\uE92F",
                    Size = 16d,
                    Color = (Color)GetStaticResource("DarkTextColor")
                }
            });
            closeButtonTrigger.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 16d });
            closeButtonTrigger.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 16d });
            backButtonImage.Triggers.Add(closeButtonTrigger);

            var backButtonTap = new TapGestureRecognizer();
            backButtonTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BackButtonCommand", source: this));

            var backButtonView = new ContentView
            {
                Padding = new Thickness(16d, 0d),
                AutomationId = "BackButtonContentView",
                HorizontalOptions = LayoutOptions.Start,
                Content = backButtonImage
            };
            backButtonView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBackButtonVisible", source: this));
            backButtonView.GestureRecognizers.Add(backButtonTap);
            Children.Add(backButtonView);

            var overlayView = new ContentView();
            overlayView.SetBinding(ContentView.ContentProperty, new Binding("Overlay", source: this));
            overlayView.SetBinding(View.HorizontalOptionsProperty, new Binding("OverlayHorizontalOptions", source: this));
            overlayView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOverlayVisible", source: this));
            Children.Add(overlayView);

            toolbar = new StackLayout
            {
                Padding = new Thickness(0d, 0d, 11d, 0d),
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };

            var titleLabel = new Label
            {
                AutomationId = "PageTitleLabel",
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 3,
                Style = (Style)GetStaticResource("PageTitleLabel"),
                VerticalOptions = LayoutOptions.Center
            };
            titleLabel.SetBinding(View.MarginProperty, new Binding(
                "Width",
                converter: (IValueConverter)GetStaticResource("EqualHorizontalThicknessConverter"),
                source: toolbar));
            titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTitleVisible", source: this));
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title", source: this));
            Children.Add(titleLabel);

            toolbar.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ToolbarItems", source: this));
            var toolbarItemTemplateLoader = new ToolbarItemTemplateLoader { root = this };
            BindableLayout.SetItemTemplate(toolbar, new DataTemplate(toolbarItemTemplateLoader.LoadDataTemplate));
            Children.Add(toolbar);
        }

        /// <summary>
        /// The control's own dictionary wins when both hold the key; null comes back when neither
        /// does.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            object appValue = null;
            // The null-conditional calls leave appValue null when Application.Current or its
            // Resources is missing.
            Application.Current?.Resources?.TryGetValue(key, out appValue);
            return appValue;
        }
    }
}
