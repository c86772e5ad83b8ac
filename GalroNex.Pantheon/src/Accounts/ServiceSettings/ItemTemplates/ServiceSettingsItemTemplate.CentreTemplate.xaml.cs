/*
 * Builds, in code, the view for one expandable centre entry, for use from a data template. A
 * header grid holds a separator, a label bound to Name and a chevron icon, and beneath it a stack
 * lists ConfigurableServices. The centre layout's IsExpanded is bound to the item's IsExpanded.
 * The chevron's rotation and the list's visibility both read IsExpanded from the layout itself, so
 * they follow its state.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates {
    using Application = Xamarin.Forms.Application;

    public sealed partial class ServiceSettingsItemTemplate : Grid {
        private sealed partial class CentreTemplate {
            /// <summary>
            /// Each call builds a new tree and returns it as object.
            /// </summary>
            internal object LoadDataTemplate() {
                var root = new Grid();

                var centreLayout = new ExpandableLayout {
                    StyleId = "centreLayout",
                    AutomationId = "CentreLayout"
                };
                centreLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "LightBackgroundColor");
                centreLayout.SetBinding(ExpandableLayout.IsExpandedProperty, new Binding("IsExpanded"));

                var headerGrid = new Grid {
                    RowSpacing = 0d
                };
                // Row 0 holds the separator and row 1 holds the label and chevron; the label takes
                // the star column and the chevron the fixed 50-unit column.
                headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50d) });

                var separator = new HorizontalSeparator();
                Grid.SetRow(separator, 0);
                Grid.SetColumnSpan(separator, 2);
                headerGrid.Children.Add(separator);

                var centreLabel = new Label();
                Grid.SetRow(centreLabel, 1);
                Grid.SetColumn(centreLabel, 0);
                var marginExtension = new FlowDirectionThicknessExtension {
                    Value = new Thickness(16d, 23d, 0d, 23d)
                };
                // The extension is run with a null service provider and its result cast to
                // Thickness. The margin gives 16 units on the leading side and 23 above and below.
                centreLabel.Margin = (Thickness)((IMarkupExtension)marginExtension).ProvideValue(null);
                centreLabel.AutomationId = "CentreLabel";
                centreLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyTextBlack");
                centreLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                centreLabel.VerticalOptions = LayoutOptions.Center;
                headerGrid.Children.Add(centreLabel);

                var chevronImage = new Image();
                Grid.SetRow(chevronImage, 1);
                Grid.SetColumn(chevronImage, 1);
                chevronImage.Margin = new Thickness(15d, 0d);
                chevronImage.AutomationId = "CentreChevronRightImage";
                chevronImage.HorizontalOptions = LayoutOptions.End;
                // The chevron sits at 90 degrees when collapsed; the trigger below sets -90 when
                // the layout is expanded, a 180-degree turn.
                chevronImage.Rotation = 90d;
                chevronImage.VerticalOptions = LayoutOptions.Center;

                // Font and colour are read once from application resources, not through
                // SetDynamicResource, so later resource changes are not picked up here. A missing
                // key fails at creation.
                var chevronSource = new FontImageSource {
                    FontFamily = (string)Application.Current.Resources["PantheonIcons"],
                    Glyph = "\uE978",
                    Size = 12d,
                    Color = (Color)Application.Current.Resources["PrimaryColor"]
                };
                chevronImage.Source = chevronSource;

                // When IsExpanded no longer matches, the trigger's setter is undone and the
                // rotation returns to 90.
                var expandedTrigger = new DataTrigger(typeof(Image)) {
                    Binding = new Binding("IsExpanded", source: centreLayout),
                    Value = "True"
                };
                expandedTrigger.Setters.Add(new Setter {
                    Property = VisualElement.RotationProperty,
                    Value = -90d
                });
                chevronImage.Triggers.Add(expandedTrigger);
                headerGrid.Children.Add(chevronImage);

                centreLayout.ExpandableParentView = headerGrid;

                var servicesLayout = new StackLayout();
                // Each entry in ConfigurableServices is rendered with the ServiceItemTemplate
                // resource.
                servicesLayout.SetDynamicResource(BindableLayout.ItemTemplateProperty, "ServiceItemTemplate");
                servicesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ConfigurableServices"));
                servicesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpanded", source: centreLayout));
                servicesLayout.Spacing = 0d;

                centreLayout.ExpandableChildView = servicesLayout;
                // The centre layout is wrapped in a plain grid, which becomes the template's root.
                root.Children.Add(centreLayout);
                return root;
            }
        }
    }
}
