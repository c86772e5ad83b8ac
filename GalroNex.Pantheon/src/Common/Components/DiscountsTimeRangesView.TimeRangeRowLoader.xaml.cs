/*
 * Builds, in code, the row template for the custom time range choice in DiscountsTimeRangesView.
 * The row is a fixed-height grid holding a radio button, From and To labels, start and end time
 * pickers and two rotated icons. LoadDataTemplate creates the views and wires their bindings.
 * Command bindings point at the object FindRoot finds among parentValues, while the other bindings
 * resolve against the row's own binding context. GetStaticResource looks up styles, colors and the
 * icon font through the same parents before falling back to application resources, and Translate
 * resolves label text once, when the row is built.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Models.Models.Workspace;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class DiscountsTimeRangesView : Grid
    {
        private sealed partial class CustomTimeRangeRowTemplateLoader
        {
            /// <summary>
            /// Each call returns a new view tree, so every row gets its own controls and converter
            /// instances. Children are placed by explicit Grid.Column index 0 through 6, matching
            /// the seven Auto columns: radio button, From label, start picker, icon, To label, end
            /// picker, icon.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Resolved once and reused as the explicit source for the tap command and both
                // picker command bindings.
                var root = FindRoot();

                var grid = new Grid();
                grid.SetValue(Grid.ColumnSpacingProperty, 0.0);
                grid.SetValue(VisualElement.HeightRequestProperty, 70.0);
                grid.SetValue(Grid.RowSpacingProperty, 0.0);
                grid.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                // Tapping anywhere on the row runs the root's selection command with the row's own
                // binding context as the parameter, because the path "." binds to the context
                // object itself.
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("DiscountTimeRangeSelectedItemChangedCommand", source: root));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                // InputTransparent lets taps fall through to the row's gesture recognizer, so
                // selection goes through the root command. The OneWay IsSelected binding only
                // mirrors state and never writes the checked value back.
                var customRadioButton = new CustomRadioButton
                {
                    Margin = new Thickness(16.0, 0.0),
                    AutomationId = "CustomTimeRangeRadioButton",
                    GroupName = "discountsTimeRanges",
                    InputTransparent = true
                };
                customRadioButton.SetValue(Grid.ColumnProperty, 0);
                customRadioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected", BindingMode.OneWay));
                grid.Children.Add(customRadioButton);

                var fromLabel = new Label
                {
                    AutomationId = "FromLabel",
                    Style = (Style)GetStaticResource("TextGray"),
                    Text = Translate("BOOKING.COMMON.DATE_RANGE.FROM"),
                    VerticalOptions = LayoutOptions.Center
                };
                fromLabel.SetValue(Grid.ColumnProperty, 1);
                grid.Children.Add(fromLabel);

                // The Color cast unboxes the looked-up resource, so LightBackgroundColor must
                // resolve, because a null result throws here. The Style casts above accept null.
                var startTimePicker = new Picker
                {
                    AutomationId = "StartTimePicker",
                    BackgroundColor = (Color)GetStaticResource("LightBackgroundColor")
                };
                startTimePicker.SetValue(Grid.ColumnProperty, 2);
                // A right padding of -10 pulls the picker's content toward its right edge, closing
                // the gap before the icon in column 3.
                startTimePicker.SetValue(Layout.PaddingProperty, new Thickness(0.0, 0.0, -10.0, 0.0));
                startTimePicker.SetBinding(Picker.CommandProperty, new Binding("SelectStartTimeCommand", source: root));
                startTimePicker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
                startTimePicker.SetValue(Picker.IsRightChevronIconVisibleProperty, false);
                startTimePicker.SetValue(Picker.IsTopBorderVisibleProperty, false);
                // Each picker gets its own converter with Date off and Time on. The start picker
                // binds DiscountAppliedFromDate while the end picker binds DiscountAppliedTo, so
                // renaming either model property means changing the matching path here.
                var startTimeConverter = new DateTimeConverter { Date = false };
                startTimeConverter.SetValue(DateTimeConverter.TimeProperty, true);
                startTimePicker.SetBinding(Picker.SelectedTextProperty, new Binding("DiscountAppliedFromDate", converter: startTimeConverter));
                startTimePicker.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                grid.Children.Add(startTimePicker);

                var image = new Image();
                image.SetValue(Grid.ColumnProperty, 3);
                image.SetValue(View.MarginProperty, new Thickness(0.0, 0.0, 16.0, 0.0));
                // Rotated by 90 degrees. The icon in column 6 repeats the same glyph, size and
                // color but has no right margin, since it ends the row.
                image.SetValue(VisualElement.RotationProperty, 90.0);
                image.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                var fontImageSource = new FontImageSource
                {
                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                    Glyph = "\uE978",
                    Size = 12.0,
                    Color = (Color)GetStaticResource("PrimaryColor")
                };
                image.Source = fontImageSource;
                grid.Children.Add(image);

                var toLabel = new Label
                {
                    AutomationId = "ToLabel",
                    Style = (Style)GetStaticResource("TextGray"),
                    Text = Translate("BOOKING.COMMON.DATE_RANGE.TO")
                };
                toLabel.SetValue(Grid.ColumnProperty, 4);
                // The lowercase transform is applied to the already translated To text at render
                // time, so the resource string itself is left unchanged.
                toLabel.SetValue(Label.TextTransformProperty, TextTransform.Lowercase);
                toLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                grid.Children.Add(toLabel);

                var endTimePicker = new Picker
                {
                    AutomationId = "EndTimePicker",
                    BackgroundColor = (Color)GetStaticResource("LightBackgroundColor")
                };
                endTimePicker.SetValue(Grid.ColumnProperty, 5);
                endTimePicker.SetValue(Layout.PaddingProperty, new Thickness(0.0, 0.0, -10.0, 0.0));
                endTimePicker.SetBinding(Picker.CommandProperty, new Binding("SelectEndTimeCommand", source: root));
                endTimePicker.SetValue(Picker.IsBottomBorderVisibleProperty, false);
                endTimePicker.SetValue(Picker.IsRightChevronIconVisibleProperty, false);
                endTimePicker.SetValue(Picker.IsTopBorderVisibleProperty, false);
                var endTimeConverter = new DateTimeConverter { Date = false };
                endTimeConverter.SetValue(DateTimeConverter.TimeProperty, true);
                // Same converter flags as the start picker, with a separate instance so the two
                // bindings share no converter object.
                endTimePicker.SetBinding(Picker.SelectedTextProperty, new Binding("DiscountAppliedTo", converter: endTimeConverter));
                endTimePicker.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                grid.Children.Add(endTimePicker);

                var image2 = new Image();
                image2.SetValue(Grid.ColumnProperty, 6);
                image2.SetValue(VisualElement.RotationProperty, 90.0);
                image2.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                var fontImageSource2 = new FontImageSource
                {
                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                    Glyph = "\uE978",
                    Size = 12.0,
                    Color = (Color)GetStaticResource("PrimaryColor")
                };
                image2.Source = fontImageSource2;
                grid.Children.Add(image2);

                return grid;
            }

            /// <summary>
            /// Walks parentValues in order, asks each Element for an object registered under the
            /// name root, and returns the first non-null hit. It returns null when no parent has
            /// one or the sequence is empty.
            /// </summary>
            private object FindRoot()
            {
                return parentValues
                    .OfType<Element>()
                    .Select(element => element.FindByName<object>("root"))
                    .FirstOrDefault(found => found != null);
            }

            /// <summary>
            /// Lookup order: each VisualElement in parentValues, in sequence, where the first
            /// dictionary that contains the key wins; then Application.Current resources. It
            /// returns null when neither has the key or there is no current application. Parents
            /// that are not VisualElements are skipped.
            /// </summary>
            private object GetStaticResource(string key)
            {
                foreach (var parent in parentValues.OfType<VisualElement>())
                {
                    if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                        return value;
                }

                var application = Application.Current;
                return application?.Resources != null && application.Resources.TryGetValue(key, out var applicationValue) ? applicationValue : null;
            }

            /// <summary>
            /// Evaluates the markup extension directly with a null service provider and casts the
            /// result to string. Because the text is assigned once, label text is not refreshed by
            /// this code after the row is built.
            /// </summary>
            private static string Translate(string key)
            {
                return (string)((IMarkupExtension)new StaticTranslateExtension { Key = key }).ProvideValue(null);
            }
        }
    }
}
