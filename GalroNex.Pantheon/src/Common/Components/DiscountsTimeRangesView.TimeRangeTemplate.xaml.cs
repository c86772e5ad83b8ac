/*
 * Builds, in code, the item template for the list of discount time ranges in this view. Each item
 * is a grid whose bindings read properties of the bound item: its opacity follows IsEnabled, a
 * radio button mirrors IsSelected, and three labels show type, time range and description. Tapping
 * anywhere on the item runs a command found on the element named "root", with the item itself as
 * parameter. Styles and converters are looked up first in this view's resources and then in the
 * application's resources.
 */
using GalroNex.Pantheon.Common.Services;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Workspace;
using GalroNex.Pantheon.Resources;
using GalroNex.Pantheon.Core.Workspace;
using GalroNex.Pantheon.Views.Workspace;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Services.Navigation;
using GalroNex.Pantheon.Common.ViewModels;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DiscountsTimeRangesView : Grid
    {
        private DataTemplate CreateDiscountTimeRangeTemplate()
        {
            // The template calls the factory once for each item, so every item gets its own
            // controls and bindings.
            return new DataTemplate(CreateDiscountTimeRangeItem);
        }

        private object CreateDiscountTimeRangeItem()
        {
            var itemGrid = new Grid
            {
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The converter turns the item's IsEnabled into an opacity value, so disabled ranges
            // are drawn differently without being removed.
            itemGrid.SetBinding(VisualElement.OpacityProperty, new Binding("IsEnabled")
            {
                Converter = (IValueConverter)FindStaticResource("AvailabilityToOpacityConverter")
            });

            // There are three auto-height rows for the type, time range and description labels,
            // with an auto-width column for the radio button and a star column for the text.
            itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var tapGesture = new TapGestureRecognizer();
            // The command lives on the element named "root", not on the item, so the binding
            // source is set explicitly while "." passes the tapped item as the parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("DiscountTimeRangeSelectedItemChangedCommand", source: FindByName("root")));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            itemGrid.GestureRecognizers.Add(tapGesture);

            var separator = new HorizontalSeparator();
            Grid.SetColumnSpan(separator, 2);
            // The separator is added first, so the later children in row 0 are drawn on top of it.
            // It spans both columns.
            itemGrid.Children.Add(separator);

            var radioButton = new CustomRadioButton
            {
                Margin = new Thickness(16d, 0d),
                GroupName = "discountsTimeRanges",
                InputTransparent = true,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(radioButton, 0);
            Grid.SetRowSpan(radioButton, 3);
            Grid.SetColumn(radioButton, 0);
            // The automation IDs are built from the item's type label. For a label "Weekend", this
            // gives "Weekend_TimeRange", and the labels below get "Weekend_DiscountTypeLabel" and
            // so on.
            radioButton.SetBinding(Element.AutomationIdProperty, new Binding("DiscountTypeLabel", stringFormat: "{0}_TimeRange"));
            // The binding is one-way: the radio button only reflects IsSelected and never writes
            // back.
            radioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected", BindingMode.OneWay));
            itemGrid.Children.Add(radioButton);

            var discountTypeLabel = new Label
            {
                Margin = new Thickness(0d, 16d, 4d, 0d),
                Style = (Style)FindStaticResource("TextBoldGray"),
                VerticalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(discountTypeLabel, 0);
            Grid.SetColumn(discountTypeLabel, 1);
            discountTypeLabel.SetBinding(Element.AutomationIdProperty, new Binding("DiscountTypeLabel", stringFormat: "{0}_DiscountTypeLabel"));
            discountTypeLabel.SetBinding(Label.TextProperty, new Binding("DiscountTypeLabel"));
            itemGrid.Children.Add(discountTypeLabel);

            var timeRangeLabel = new Label
            {
                Style = (Style)FindStaticResource("SmallTextGray"),
                VerticalTextAlignment = TextAlignment.End
            };
            Grid.SetRow(timeRangeLabel, 1);
            Grid.SetColumn(timeRangeLabel, 1);
            timeRangeLabel.SetBinding(Element.AutomationIdProperty, new Binding("DiscountTypeLabel", stringFormat: "{0}_DiscountTimeRangeLabel"));
            timeRangeLabel.SetBinding(Label.TextProperty, new Binding("DiscountTimeRangeLabel"));
            itemGrid.Children.Add(timeRangeLabel);

            var descriptionLabel = new Label
            {
                Margin = new Thickness(0d, 0d, 0d, 16d),
                Style = (Style)FindStaticResource("TextBoldGray"),
                VerticalTextAlignment = TextAlignment.Start
            };
            Grid.SetRow(descriptionLabel, 2);
            Grid.SetColumn(descriptionLabel, 1);
            descriptionLabel.SetBinding(Element.AutomationIdProperty, new Binding("DiscountTypeLabel", stringFormat: "{0}_DiscountDescriptionLabel"));
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("DiscountDescriptionLabel"));
            itemGrid.Children.Add(descriptionLabel);

            return itemGrid;
        }

        private object FindStaticResource(string key)
        {
            // Resources may be null on this view, so the local lookup is guarded before falling
            // back to the application dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
