/*
 * Builds, in code, one row of a payment method list: a grid holding a thin separator, an optional
 * sub-location header, the payment item itself and a trailing arrow icon. Tapping the row runs the
 * command on the "root" element's binding context and passes the row's own data item. The header's
 * visibility and the top margins of the item and arrow all depend on one shared binding over
 * SubLocationName, run through the NotNullOrEmptyConverter resource. Static resources are looked
 * up first on this view and then on the application.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Accounts.ItemTemplates;
using GalroNex.Pantheon.Core.Managers;

namespace GalroNex.Pantheon.Accounts.Components
{
    using Application = Xamarin.Forms.Application;

    /// <summary>
    /// Row that visualizes a given Payment Method and handles tapping behavior
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OldCentresDefaultPaymentMethodView : StackLayout
    {
        /// <summary>
        /// Each call builds a new grid; its relative bindings such as "BankName" and "Title" read
        /// from whatever binding context the grid ends up with.
        /// </summary>
        private object LoadDataTemplate()
        {
            // Zero spacing keeps rows and columns flush, and the negative top margin pulls the
            // grid up by one unit.
            var grid = new Grid
            {
                Margin = new Thickness(16, -1, 16, 0),
                ColumnSpacing = 0,
                RowSpacing = 0
            };

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The command comes from the "root" element's context rather than the row's, while the
            // parameter "." hands over the row's data item itself.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.PaymentItemTappedCommand", source: FindByName("root")));
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            // Row 0 is one unit high for the separator and rows 1 and 2 size to their content;
            // column 1 is fixed at 11 for the arrow and column 0 takes the remaining width.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(11) });

            // No row or column is set, so the separator sits in row 0, column 0.
            grid.Children.Add(new HorizontalSeparator());

            var groupLabel = new Label
            {
                Margin = new Thickness(0, 20, 0, 0),
                AutomationId = "GroupItemLabel",
                Style = (Style)GetStaticResource("HeaderLabel")
            };
            Grid.SetRow(groupLabel, 1);
            Grid.SetColumnSpan(groupLabel, 2);
            // The header shows only when the converter reports a value for SubLocationName; if the
            // path can't be resolved, the binding falls back to "False".
            groupLabel.SetBinding(VisualElement.IsVisibleProperty, CreateSubLocationVisibleBinding());
            groupLabel.SetBinding(Label.TextProperty, new Binding("SubLocationName"));
            grid.Children.Add(groupLabel);

            var paymentItem = new SimplePaymentItemTemplate
            {
                Margin = GetFlowDirectionThickness(new Thickness(0, 10, 20, 16)),
                AutomationId = "PaymentItem"
            };
            Grid.SetRow(paymentItem, 2);
            paymentItem.SetBinding(SimplePaymentItemTemplate.BankNameProperty, new Binding("BankName"));
            paymentItem.SetBinding(SimplePaymentItemTemplate.CardHolderProperty, new Binding("CardHolderName"));
            // The expired text is resolved once through the translation extension when the row is
            // built, not bound.
            paymentItem.ExpiredPillText = (string)((IMarkupExtension)new StaticTranslateExtension
            {
                Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.FILTER.STATUS.EXPIRED"
            }).ProvideValue(null);
            paymentItem.SetBinding(SimplePaymentItemTemplate.ImageSourceProperty, new Binding("CardImageSource"));
            paymentItem.SetBinding(SimplePaymentItemTemplate.IsExpiredProperty, new Binding("IsExpired"));
            paymentItem.SetBinding(SimplePaymentItemTemplate.Line1TextProperty, new Binding("Title"));
            paymentItem.SetBinding(SimplePaymentItemTemplate.PaymentMethodTypeProperty, new Binding("PaymentType"));

            // With no header shown, this trigger raises the item's top margin from 10 to 20, so
            // (0,10,20,16) becomes (0,20,20,16) before the flow-direction adjustment.
            var paymentItemTrigger = new DataTrigger(typeof(SimplePaymentItemTemplate))
            {
                Binding = CreateSubLocationVisibleBinding(),
                Value = "False"
            };
            paymentItemTrigger.Setters.Add(new Setter
            {
                Property = View.MarginProperty,
                Value = GetFlowDirectionThickness(new Thickness(0, 20, 20, 16))
            });
            paymentItem.Triggers.Add(paymentItemTrigger);
            grid.Children.Add(paymentItem);

            // RotationY comes from the flow-direction extension, so the arrow can be mirrored for
            // the current layout direction.
            var arrowImage = new Image
            {
                Margin = GetFlowDirectionThickness(new Thickness(0, 10, 0, 16)),
                RotationY = (double)((IMarkupExtension)new FlowDirectionExtension
                {
                    Key = FlowDirectionType.RotationY
                }).ProvideValue(null),
                VerticalOptions = LayoutOptions.Center,
                Source = new FontImageSource
                {
                    FontFamily = (string)GetStaticResource("PantheonIcons"),
                    Glyph = "\uE978",
                    Size = 24,
                    Color = (Color)GetStaticResource("PrimaryColor")
                }
            };
            Grid.SetRow(arrowImage, 2);
            Grid.SetColumn(arrowImage, 1);

            // This works like the payment item's trigger: without a header, the arrow's top margin
            // goes from 10 to 20 so it stays level with the item.
            var arrowImageTrigger = new DataTrigger(typeof(Image))
            {
                Binding = CreateSubLocationVisibleBinding(),
                Value = "False"
            };
            arrowImageTrigger.Setters.Add(new Setter
            {
                Property = View.MarginProperty,
                Value = GetFlowDirectionThickness(new Thickness(0, 20, 0, 16))
            });
            arrowImage.Triggers.Add(arrowImageTrigger);
            grid.Children.Add(arrowImage);

            return grid;
        }

        /// <summary>
        /// Returns a new binding on each call; the header visibility and both margin triggers use
        /// it.
        /// </summary>
        private Binding CreateSubLocationVisibleBinding()
        {
            return new Binding("SubLocationName")
            {
                Converter = (IValueConverter)GetStaticResource("NotNullOrEmptyConverter"),
                FallbackValue = "False"
            };
        }

        /// <summary>
        /// Runs the thickness through the flow-direction extension with no service provider and
        /// returns the adjusted value.
        /// </summary>
        private static Thickness GetFlowDirectionThickness(Thickness value)
        {
            return (Thickness)((IMarkupExtension)new FlowDirectionThicknessExtension { Value = value }).ProvideValue(null);
        }

        /// <summary>
        /// The view's own dictionary wins; if it has no such key, the application-wide dictionary
        /// is used.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }
    }
}
