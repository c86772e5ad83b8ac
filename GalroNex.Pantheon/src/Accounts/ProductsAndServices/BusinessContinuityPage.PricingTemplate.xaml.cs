/*
 * Builds, in code, the item template for a list of price options on the business continuity page,
 * where each item is a horizontal row holding a radio button and a styled price label. Tapping the
 * row sends the item to the page view model's price-selected command. The radio button reports
 * state changes with the container's binding context as its parameter. Styles are resolved through
 * the page's own resources first and the application's resources second.
 */
using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BusinessContinuityPage : BaseContentPage<BusinessContinuityPageViewModel>
    {
        /// <summary>
        /// Commands bind with the page as their source, so they resolve against the page's view
        /// model rather than the item. The automation ids and the radio button's parameter come
        /// from pricingContainer's binding context.
        /// </summary>
        private DataTemplate CreatePricingTemplate(View pricingContainer)
        {
            return new DataTemplate(() =>
            {
                var pricingLayout = new StackLayout
                {
                    Margin = new Thickness(-6, 0, 0, 0),
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };

                var priceTapGesture = new TapGestureRecognizer();
                priceTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PriceSelectedCommand", source: this));
                // A path of "." passes the whole item the template is applied to.
                priceTapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                pricingLayout.GestureRecognizers.Add(priceTapGesture);

                var priceRadioButton = new CustomRadioButton();
                // For example, a ProductVariantId of 42 gives "PriceRadioButton_ProdVarId_42".
                // Because the source is the fixed container, every row built from one template
                // gets the same id.
                priceRadioButton.SetBinding(Element.AutomationIdProperty, new Binding("BindingContext.ProductVariantId", stringFormat: "PriceRadioButton_ProdVarId_{0}", source: pricingContainer));
                priceRadioButton.SetBinding(CustomRadioButton.CommandProperty, new Binding("BindingContext.PriceRadioButtonStateChangedCommand", source: this));
                priceRadioButton.SetBinding(CustomRadioButton.CommandParameterProperty, new Binding("BindingContext", source: pricingContainer));
                // Sharing the group name "Plan" makes checking one button uncheck the others in
                // that group.
                priceRadioButton.SetValue(RadioButton.GroupNameProperty, "Plan");
                priceRadioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected"));
                pricingLayout.Children.Add(priceRadioButton);

                var priceLabel = new StylingLabel();
                priceLabel.SetBinding(Element.AutomationIdProperty, new Binding("BindingContext.ProductVariantId", stringFormat: "PriceLabel_ProdVarId_{0}", source: pricingContainer));
                priceLabel.SetValue(Label.LineHeightProperty, 1.375);
                priceLabel.Style = FindStyle("RadioButtonLabel");
                priceLabel.SetBinding(StylingLabel.TextProperty, new Binding("PriceText"));
                // Any platform other than Android or iOS gets the default Thickness, which is zero
                // on all sides.
                priceLabel.SetValue(View.MarginProperty,
                    Device.RuntimePlatform == Device.Android ? new Thickness(8, 14, 16, 16)
                    : Device.RuntimePlatform == Device.iOS ? new Thickness(8, 8, 16, 16)
                    : default(Thickness));

                var highlightTag = new Tag();
                highlightTag.SetValue(Tag.KeyEndProperty, "HighlightEnd");
                highlightTag.SetValue(Tag.KeyStartProperty, "HighlightStart");
                highlightTag.Style = FindStyle("TextBoldDark");
                priceLabel.Tags.Add(highlightTag);
                pricingLayout.Children.Add(priceLabel);

                return pricingLayout;
            });
        }

        /// <summary>
        /// A page entry hides an application entry with the same key. The method returns null if
        /// the key is absent or its value is not a Style.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
