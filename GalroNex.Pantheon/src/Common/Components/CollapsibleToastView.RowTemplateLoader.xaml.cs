/*
 * Builds, in code, the visual for one toast row: a three-by-three Grid with thin separators above
 * and below, a type icon, a title and message stack, and a tappable arrow image. The row uses
 * error colors and icon by default, and each styled element carries a DataTrigger that swaps in
 * warning values when the bound item's Type equals ToastType.Warning. Every color, style,
 * converter and font is looked up once by key through FindResource, which searches from root up
 * its parents and then the application resources. Most bindings are resolved against the row's
 * BindingContext, while the tap command binds to the element root finds under the name
 * "ToastRootView".
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class CollapsibleToastView : StackLayout
    {
        private sealed partial class ToastRowTemplateLoader
        {
            /// <summary>
            /// Returns a fresh Grid on each call, so every row gets its own elements, triggers and
            /// SizeChanged subscription to root.ItemRootGridSizeChanged. Resource values are read
            /// while building, so later edits to the resource dictionaries do not reach rows
            /// already created.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    BackgroundColor = (Color)FindResource("ErrorBackgroundColor"),
                    ColumnSpacing = 4
                };
                grid.SizeChanged += root.ItemRootGridSizeChanged;
                // The 1-unit outer rows hold the separators and the Auto middle row sizes to its
                // content; the columns give the icon and arrow their natural width and leave the
                // rest to the text.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                // With Type equal to Warning, the background becomes WarningBackgroundColor; with
                // any other value the error background set above stays.
                grid.Triggers.Add(CreateWarningTrigger(typeof(Grid), VisualElement.BackgroundColorProperty, FindResource("WarningBackgroundColor")));

                var topSeparator = new HorizontalSeparator();
                Grid.SetRow(topSeparator, 0);
                Grid.SetColumn(topSeparator, 0);
                Grid.SetColumnSpan(topSeparator, 3);
                // The separator's visibility follows an IsVisible property on the bound item, not
                // on the grid.
                topSeparator.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
                topSeparator.LineColor = (Color)FindResource("ErrorColor");
                topSeparator.Triggers.Add(CreateWarningTrigger(typeof(HorizontalSeparator), BaseSeparator.LineColorProperty, FindResource("WarningColor")));
                grid.Children.Add(topSeparator);

                var typeImage = new Image
                {
                    Margin = new Thickness(16),
                    AutomationId = "ToastTypeImage",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start,
                    Source = CreateIcon("\uEA16", 22, "ErrorColor")
                };
                Grid.SetRow(typeImage, 1);
                Grid.SetColumn(typeImage, 0);
                // The warning icon has its own glyph, size 20 and color, replacing the whole
                // FontImageSource rather than only its color.
                typeImage.Triggers.Add(CreateWarningTrigger(typeof(Image), Image.SourceProperty, CreateIcon("\uE92E", 20, "WarningColor")));
                grid.Children.Add(typeImage);

                var textStack = new StackLayout
                {
                    Padding = new Thickness(0, 16),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(textStack, 1);
                Grid.SetColumn(textStack, 1);

                var titleLabel = new Label { AutomationId = "ToastTitleLabel" };
                // Each label's visibility is its bound text passed through the
                // NotNullOrEmptyConverter resource, so the text stack can show the title, the
                // message, both or neither.
                titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title", converter: (IValueConverter)FindResource("NotNullOrEmptyConverter")));
                titleLabel.Style = (Style)FindResource("ToastTitleLabel");
                titleLabel.SetBinding(Label.TextProperty, "Title");
                textStack.Children.Add(titleLabel);

                var descriptionLabel = new Label { AutomationId = "ToastDescriptionLabel" };
                descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Message", converter: (IValueConverter)FindResource("NotNullOrEmptyConverter")));
                descriptionLabel.Style = (Style)FindResource("ToastDetailLabel");
                descriptionLabel.SetBinding(Label.TextProperty, "Message");
                textStack.Children.Add(descriptionLabel);
                grid.Children.Add(textStack);

                var closeImage = new Image
                {
                    Margin = new Thickness(16),
                    AutomationId = "ToastCloseImage",
                    HorizontalOptions = LayoutOptions.Center
                };
                Grid.SetRow(closeImage, 1);
                Grid.SetColumn(closeImage, 2);
                closeImage.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
                // The arrow glyph is drawn rotated a quarter turn counterclockwise and pinned to
                // the top of the middle row.
                closeImage.Rotation = -90d;
                closeImage.VerticalOptions = LayoutOptions.Start;
                closeImage.Source = CreateIcon("\uE978", 16, "DarkTextColor");
                var expandTap = new TapGestureRecognizer();
                // The command source is the element returned by root.FindByName, not the row item,
                // so all rows invoke that element's ExpandCommand.
                expandTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ExpandCommand", source: root.FindByName("ToastRootView")));
                closeImage.GestureRecognizers.Add(expandTap);
                grid.Children.Add(closeImage);

                var bottomSeparator = new HorizontalSeparator();
                Grid.SetRow(bottomSeparator, 2);
                Grid.SetColumn(bottomSeparator, 0);
                Grid.SetColumnSpan(bottomSeparator, 3);
                bottomSeparator.LineColor = (Color)FindResource("ErrorColor");
                bottomSeparator.TranslationY = 0d;
                bottomSeparator.Triggers.Add(CreateWarningTrigger(typeof(HorizontalSeparator), BaseSeparator.LineColorProperty, FindResource("WarningColor")));
                grid.Children.Add(bottomSeparator);

                return grid;
            }

            /// <summary>
            /// Builds a trigger that applies one setter only while the item's Type equals
            /// ToastType.Warning; when the trigger stops matching, the property returns to the
            /// value set outside the trigger.
            /// </summary>
            private DataTrigger CreateWarningTrigger(Type targetType, BindableProperty property, object value)
            {
                var trigger = new DataTrigger(targetType)
                {
                    Binding = new Binding("Type"),
                    Value = ToastType.Warning
                };
                trigger.Setters.Add(new Setter { Property = property, Value = value });
                return trigger;
            }

            /// <summary>
            /// Both the font family and the color come from resources, so a missing key or a value
            /// of the wrong type throws here while the row is being built.
            /// </summary>
            private FontImageSource CreateIcon(string glyph, double size, string colorKey)
            {
                return new FontImageSource
                {
                    FontFamily = (string)FindResource("PantheonIcons"),
                    Glyph = glyph,
                    Size = size,
                    Color = (Color)FindResource(colorKey)
                };
            }

            /// <summary>
            /// Searches from root upward through each parent's Resources, so the nearest definition
            /// of a key wins over outer ones and over the application dictionary. Parents that are
            /// not VisualElement are passed over. If no dictionary holds the key, including when
            /// Application.Current is null, it throws KeyNotFoundException rather than returning
            /// null.
            /// </summary>
            private object FindResource(string key)
            {
                for (Element element = root; element != null; element = element.Parent)
                {
                    if (element is VisualElement visualElement && visualElement.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                {
                    return applicationValue;
                }

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
