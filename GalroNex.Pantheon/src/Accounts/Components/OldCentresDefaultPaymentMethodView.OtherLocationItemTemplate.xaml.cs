/*
 * Builds, in code, the layout for one payment location item: a one-unit separator row, an optional
 * sub-location header, and a description with a trailing arrow icon. Tapping anywhere on the grid
 * runs PaymentItemTappedCommand with the tapped item as its parameter.
 * CreateSubLocationVisibleBinding supplies one shared rule for several elements. The header shows
 * only when that binding yields true, and when it yields False, triggers move the description and
 * arrow down. Flow-direction markup extensions resolve margins, text alignment and arrow rotation,
 * and LookupResource finds styles and colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;

namespace GalroNex.Pantheon.Accounts.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class OldCentresDefaultPaymentMethodView : StackLayout
	{
        private object LoadDataTemplate()
        {
            var grid = new Grid
            {
                Margin = new Thickness(16, -1, 16, 0),
                ColumnSpacing = 0,
                RowSpacing = 0
            };

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The command binding uses this view as its source, so the command comes from the
            // view's BindingContext, not the item's. The "." parameter binding passes the item
            // bound to this template.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PaymentItemTappedCommand", source: this));
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            // The first row is exactly one unit high and holds the separator, which is added
            // without a row or column and so sits in row 0, column 0.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The narrow 11-unit column holds the arrow image, and the header spans both columns.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(11) });

            grid.Children.Add(new HorizontalSeparator());

            var groupItemLabel = new Label
            {
                Margin = new Thickness(0, 20, 0, 0),
                AutomationId = "GroupItemLabel",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)LookupResource("HeaderLabel")
            };
            Grid.SetRow(groupItemLabel, 1);
            Grid.SetColumnSpan(groupItemLabel, 2);
            // The header is visible only when SubLocationName, passed through the
            // NotNullOrEmptyConverter resource, yields true.
            groupItemLabel.SetBinding(VisualElement.IsVisibleProperty, CreateSubLocationVisibleBinding());
            groupItemLabel.SetBinding(Label.TextProperty, new Binding("SubLocationName"));
            grid.Children.Add(groupItemLabel);

            var descriptionLabel = new Label
            {
                Margin = (Thickness)ProvideMarkupValue(new FlowDirectionThicknessExtension { Value = new Thickness(0, 10, 20, 16) }),
                AutomationId = "DescriptionLabel",
                FontSize = 14,
                HorizontalTextAlignment = (TextAlignment)ProvideMarkupValue(new FlowDirectionExtension { Key = FlowDirectionType.TextAlignmentStart }),
                Style = (Style)LookupResource("TextGray"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(descriptionLabel, 2);
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("PlaceHolderText"));
            // With no header, the description's top margin grows from 10 to 20, so the first
            // visible text still has spacing below the separator.
            var descriptionTrigger = new DataTrigger(typeof(Label))
            {
                Binding = CreateSubLocationVisibleBinding(),
                Value = "False"
            };
            descriptionTrigger.Setters.Add(new Setter
            {
                Property = View.MarginProperty,
                Value = ProvideMarkupValue(new FlowDirectionThicknessExtension { Value = new Thickness(0, 20, 20, 16) })
            });
            descriptionLabel.Triggers.Add(descriptionTrigger);
            grid.Children.Add(descriptionLabel);

            var arrowImage = new Image
            {
                Margin = (Thickness)ProvideMarkupValue(new FlowDirectionThicknessExtension { Value = new Thickness(0, 10, 0, 16) }),
                HorizontalOptions = LayoutOptions.End,
                RotationY = (double)ProvideMarkupValue(new FlowDirectionExtension { Key = FlowDirectionType.RotationY }),
                VerticalOptions = LayoutOptions.Center,
                Source = new FontImageSource
                {
                    FontFamily = (string)LookupResource("PantheonIcons"),
                    Glyph = "\uE978",
                    Size = 24,
                    Color = (Color)LookupResource("PrimaryColor")
                }
            };
            Grid.SetRow(arrowImage, 2);
            Grid.SetColumn(arrowImage, 1);
            // This trigger matches the description trigger, so the arrow's top margin also moves
            // from 10 to 20 and both stay aligned in row 2.
            var arrowTrigger = new DataTrigger(typeof(Image))
            {
                Binding = CreateSubLocationVisibleBinding(),
                Value = "False"
            };
            arrowTrigger.Setters.Add(new Setter
            {
                Property = View.MarginProperty,
                Value = ProvideMarkupValue(new FlowDirectionThicknessExtension { Value = new Thickness(0, 20, 0, 16) })
            });
            arrowImage.Triggers.Add(arrowTrigger);
            grid.Children.Add(arrowImage);

            return grid;
        }

        private Binding CreateSubLocationVisibleBinding()
        {
            // FallbackValue applies when the path cannot be resolved, so the header is hidden and
            // both margin triggers fire.
            return new Binding("SubLocationName", converter: (IValueConverter)LookupResource("NotNullOrEmptyConverter"))
            {
                FallbackValue = "False"
            };
        }

        private static object ProvideMarkupValue(IMarkupExtension extension)
        {
            // No service provider is passed, so this works only with extensions that do not need
            // one, such as the flow-direction ones used above.
            return extension.ProvideValue(null);
        }

        private object LookupResource(string key)
        {
            // Keys defined on this view override the application's. If the key is missing in both,
            // the application dictionary's indexer throws.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
