/*
 * Builds the multi-file upload screen in code on top of what InitializeComponent loads.
 * InitializeLayout registers a label style and four converters in the view's resources, then
 * assembles a seven-row grid and makes it the view's content. Most elements bind by property name
 * to the inherited BindingContext, using member names taken from IMultiFilePickerService.
 * Resources are resolved through FindStaticResource, which prefers the view's own dictionary and
 * falls back to the application's.
 */
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class MultiFileUploadView : ContentView
    {
        public MultiFileUploadView()
        {
            // InitializeComponent must run first because the layout step reads resources such as
            // DefaultDataTemplate and binds through the filesPickerView element.
            InitializeComponent();
            InitializeLayout();
        }

        #region Layout

        /// <summary>
        /// Looks up a resource in this view's resources first and then in the application's resources.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // A local hit wins, so a key defined in this view's dictionary shadows an application
            // resource with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Keys not found locally are read from Application.Current with the indexer. Callers
            // cast the result, so each key must exist and hold the type the caller expects.
            return Xamarin.Forms.Application.Current.Resources[key];
        }

        /// <summary>
        /// Builds the view around the file template that MultiFileUploadView.xaml holds.
        /// </summary>
        private void InitializeLayout()
        {
            // Resources
            var resources = Resources;

            // Inherits everything from LabelBase and overrides only font size and text color;
            // errorLabel uses this object directly.
            var errorInfoLabelStyle = new Style(typeof(Label))
            {
                BasedOn = (Style) FindStaticResource("LabelBase")
            };
            errorInfoLabelStyle.Setters.Add(new Setter
            {
                Property = Label.FontSizeProperty,
                Value = FindStaticResource("BodyFontSizeSmall")
            });
            errorInfoLabelStyle.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = FindStaticResource("DarkTextColor")
            });
            // Add fails on a key that is already present, so ErrorInfoLabel and the converter keys
            // below must not already be defined in the loaded dictionary.
            resources.Add("ErrorInfoLabel", errorInfoLabelStyle);

            // Each converter is both registered under a key and passed as an object to the
            // bindings below, so those bindings do not depend on a resource lookup.
            var notZeroConverter = new IsNotZeroConverter();
            resources.Add("NotZeroConverter", notZeroConverter);

            var listNotNullOrEmptyConverter = new ListIsNotNullOrEmptyConverter();
            resources.Add("ListNotNullOrEmptyConverter", listNotNullOrEmptyConverter);

            var listIsNullOrEmptyConverter = new ListIsNullOrEmptyConverter();
            resources.Add("ListIsNullOrEmptyConverter", listIsNullOrEmptyConverter);

            // With the All condition the multi-value converter yields true only when every child
            // binding is true; both action buttons use it to combine IsButtonVisible with a check
            // on Files.
            var allTrueMultiConverter = new VariableMultiValueConverter
            {
                ConditionType = MultiBindingCondition.All
            };
            resources.Add("AllTrueMultiConverter", allTrueMultiConverter);

            BackgroundColor = Color.White;

            // Main grid
            var mainGrid = new Grid
            {
                Padding = new Thickness(0, 16),
                AutomationId = "MainGrid",
                RowSpacing = 0
            };
            // A headless layout does not get a native view of its own, which flattens the rendered
            // hierarchy.
            CompressedLayout.SetIsHeadless(mainGrid, true);
            // One auto-sized row per section: 0 title, 1 hint, 2 error, 3 separator, 4 files, 5
            // overflow, 6 buttons. Both buttons sit in row 6.
            for (var row = 0; row < 7; row++)
            {
                mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            // Title
            var titleLabel = new Label
            {
                Margin = new Thickness(16, 0),
                AutomationId = "TitleLabel",
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Style) FindStaticResource("HeaderLabel")
            };
            titleLabel.SetBinding(Label.TextProperty, nameof(IMultiFilePickerService.TitleText));
            Grid.SetRow(titleLabel, 0);
            mainGrid.Children.Add(titleLabel);

            // Description
            var descriptionLabel = new Label
            {
                Margin = new Thickness(16, 5, 16, 0),
                AutomationId = "DescriptionLabel",
                Style = (Style) FindStaticResource("SmallTextGray")
            };
            // The behavior targets the label's Text property and takes its template text from
            // HintText. It is given two key/value pairs whose values are bound to FileSize and
            // MaxFiles on the same BindingContext.
            var hintBehavior = new InterpolateBehavior();
            hintBehavior.SetValue(InterpolateBehavior.TargetPropertyNameProperty, "Text");
            hintBehavior.SetBinding(InterpolateBehavior.TextProperty, nameof(IMultiFilePickerService.HintText));
            var sizeInterpolation = new Interpolation();
            sizeInterpolation.SetValue(Interpolation.KeyProperty, "ConsumerInput_Size");
            sizeInterpolation.SetBinding(Interpolation.ValueProperty, "FileSize");
            hintBehavior.Interpolations.Add(sizeInterpolation);
            var numberOfFilesInterpolation = new Interpolation();
            numberOfFilesInterpolation.SetValue(Interpolation.KeyProperty, "ConsumerInput_NumberOfFiles");
            numberOfFilesInterpolation.SetBinding(Interpolation.ValueProperty, "MaxFiles");
            hintBehavior.Interpolations.Add(numberOfFilesInterpolation);
            descriptionLabel.Behaviors.Add(hintBehavior);
            Grid.SetRow(descriptionLabel, 1);
            mainGrid.Children.Add(descriptionLabel);

            // Error
            var errorFrame = new Frame
            {
                Margin = new Thickness(16, 20, 16, 0),
                Padding = new Thickness(1),
                AutomationId = "ErrorFrame",
                BackgroundColor = (Color) FindStaticResource("ErrorBackgroundColor"),
                BorderColor = (Color) FindStaticResource("ErrorColor"),
                CornerRadius = 0f,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.Center,
                IsClippedToBounds = true,
                VerticalOptions = LayoutOptions.Start
            };
            // The frame's 1-unit padding leaves the bordered edge visible around the inner layout,
            // and IsVisible follows IsErrorVisible.
            errorFrame.SetBinding(VisualElement.IsVisibleProperty, nameof(IMultiFilePickerService.IsErrorVisible));

            var errorLayout = new StackLayout
            {
                Padding = new Thickness(16),
                BackgroundColor = Color.Transparent,
                Orientation = StackOrientation.Horizontal,
                Spacing = 16
            };

            var errorIcon = new Image
            {
                AutomationId = "ErrorIcon",
                VerticalOptions = LayoutOptions.Start,
                Source = new FontImageSource
                {
                    FontFamily = (string) FindStaticResource("PantheonIcons"),
                    Glyph = "\uEA16",
                    Size = 20,
                    Color = (Color) FindStaticResource("ErrorColor")
                }
            };
            errorLayout.Children.Add(errorIcon);

            var errorLabel = new Label
            {
                AutomationId = "ErrorLabel",
                Style = errorInfoLabelStyle,
                VerticalOptions = LayoutOptions.Center
            };
            // Uses the style object built above rather than resolving the ErrorInfoLabel key.
            errorLabel.SetBinding(Label.TextProperty, nameof(IMultiFilePickerService.ErrorMessageText));
            errorLayout.Children.Add(errorLabel);

            errorFrame.Content = errorLayout;
            Grid.SetRow(errorFrame, 2);
            mainGrid.Children.Add(errorFrame);

            // Separator above the files
            var filesSeparator = new HorizontalSeparator
            {
                Margin = new Thickness(16, 20, 16, 0),
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Start
            };
            // The separator appears only when the list converter reports that Files holds items.
            filesSeparator.SetBinding(VisualElement.IsVisibleProperty,
                                      new Binding("Files", converter: listNotNullOrEmptyConverter));
            Grid.SetRow(filesSeparator, 3);
            mainGrid.Children.Add(filesSeparator);

            // Files
            var filesLayout = new StackLayout
            {
                AutomationId = "Files",
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            // Each item in Files is rendered with DefaultDataTemplate and receives the item as its
            // BindingContext.
            filesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Files");
            BindableLayout.SetItemTemplate(filesLayout, (DataTemplate) FindStaticResource("DefaultDataTemplate"));
            Grid.SetRow(filesLayout, 4);
            mainGrid.Children.Add(filesLayout);

            // More files
            var moreGrid = new Grid
            {
                Margin = new Thickness(16, 0),
                AutomationId = "MoreGrid",
                RowSpacing = 0
            };
            // Hidden while MoreFiles is zero. For example, MoreFiles = 3 shows the row, and
            // MoreFiles = 0 collapses it.
            moreGrid.SetBinding(VisualElement.IsVisibleProperty,
                                new Binding("MoreFiles", converter: notZeroConverter));
            moreGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The fixed 1-unit second row holds the separator beneath the label.
            moreGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            var moreLabel = new Label
            {
                Margin = new Thickness(8, 14),
                AutomationId = "MoreLabel",
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 2,
                Style = (Style) FindStaticResource("ErrorLabel")
            };
            Grid.SetColumn(moreLabel, 0);
            var moreBehavior = new InterpolateBehavior();
            moreBehavior.SetValue(InterpolateBehavior.TargetPropertyNameProperty, "Text");
            // The template text comes from the BindingContext of filesPickerView, not from this
            // label's own context. The MoreFiles value for the key below still binds against the
            // label's inherited context.
            moreBehavior.SetBinding(InterpolateBehavior.TextProperty,
                                    new Binding("BindingContext.MoreFilesText", source: filesPickerView));
            var filesNumberInterpolation = new Interpolation();
            filesNumberInterpolation.SetValue(Interpolation.KeyProperty, "ConsumerInput_FilesNumber");
            filesNumberInterpolation.SetBinding(Interpolation.ValueProperty, "MoreFiles");
            moreBehavior.Interpolations.Add(filesNumberInterpolation);
            moreLabel.Behaviors.Add(moreBehavior);
            moreGrid.Children.Add(moreLabel);

            var moreSeparator = new HorizontalSeparator();
            Grid.SetRow(moreSeparator, 1);
            moreGrid.Children.Add(moreSeparator);

            Grid.SetRow(moreGrid, 5);
            mainGrid.Children.Add(moreGrid);

            // Choose button, shown while there are no files
            var chooseButton = new Button
            {
                Margin = new Thickness(16, 30, 16, 0),
                AutomationId = "ChooseButton",
                BackgroundColor = Color.Transparent,
                Style = (Style) FindStaticResource("SecondaryButton")
            };
            chooseButton.SetBinding(Button.CommandProperty, nameof(IMultiFilePickerService.AddFilesCommand));
            chooseButton.SetBinding(Button.TextProperty, nameof(IMultiFilePickerService.ButtonTitleChooseText));
            // Shown only when IsButtonVisible is true and Files is null or empty. For example,
            // IsButtonVisible = true with no files shows this button. If IsButtonVisible is false,
            // both buttons stay hidden.
            var chooseVisibility = new MultiBinding
            {
                Converter = allTrueMultiConverter,
                FallbackValue = "False"
            };
            chooseVisibility.Bindings.Add(new Binding("IsButtonVisible"));
            chooseVisibility.Bindings.Add(new Binding("Files", converter: listIsNullOrEmptyConverter));
            chooseButton.SetBinding(VisualElement.IsVisibleProperty, chooseVisibility);
            Grid.SetRow(chooseButton, 6);
            mainGrid.Children.Add(chooseButton);

            // Add button, shown once there are files
            var addButton = new Button
            {
                Margin = new Thickness(16, 30, 16, 0),
                AutomationId = "AddButton",
                BackgroundColor = Color.Transparent,
                Style = (Style) FindStaticResource("SecondaryButton")
            };
            // Runs the same AddFilesCommand as the choose button; only the text and the visibility
            // condition differ.
            addButton.SetBinding(Button.CommandProperty, nameof(IMultiFilePickerService.AddFilesCommand));
            addButton.SetBinding(Button.TextProperty, nameof(IMultiFilePickerService.ButtonTitleAddText));
            var addVisibility = new MultiBinding
            {
                Converter = allTrueMultiConverter,
                FallbackValue = "False"
            };
            addVisibility.Bindings.Add(new Binding("IsButtonVisible"));
            // The opposite list check to the choose button. With IsButtonVisible = true and two
            // files, the choose button is hidden and this one is shown in the same row.
            addVisibility.Bindings.Add(new Binding("Files", converter: listNotNullOrEmptyConverter));
            addButton.SetBinding(VisualElement.IsVisibleProperty, addVisibility);
            Grid.SetRow(addButton, 6);
            mainGrid.Children.Add(addButton);

            // The grid is assigned as Content only after every section has been added.
            Content = mainGrid;
        }

        #endregion Layout
    }
}
