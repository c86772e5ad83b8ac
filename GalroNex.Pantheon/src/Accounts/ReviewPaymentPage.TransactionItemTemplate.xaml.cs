/*
 * Builds the view for one transaction row in code: a vertical stack with a reference label, then a
 * horizontal row holding the price and the local price. Each label is bound by path to whatever
 * binding context the row later receives. Every style, font size and converter comes through
 * FindResource, so the keys must exist either in a parentValues element or in the application
 * resources.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts
{
    using Application = Xamarin.Forms.Application;

    public partial class ReviewPaymentPage : BaseContentPage<ReviewPaymentPageViewModel>
    {
        private sealed partial class TransactionItemTemplateLoader
        {
            /// <summary>
            /// Builds a new, independent element tree on each call. No binding context is set here,
            /// so the bindings resolve against the one assigned later.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var container = new StackLayout
                {
                    Margin = new Thickness(16d, 5d),
                    Padding = new Thickness(0d),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 10d
                };
                // Headless lets compressed layout drop this stack from the native tree. That holds
                // only while it sets no background, gesture or other renderer-backed property.
                CompressedLayout.SetIsHeadless(container, true);

                var referenceLabel = new Label
                {
                    AutomationId = "TransactionReferenceLabel",
                    FontSize = (double)FindResource("BodyFontSizeSmall"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = (Style)FindResource("BodyTextBlack")
                };
                referenceLabel.SetBinding(Label.TextProperty, "TransactionReference");
                container.Children.Add(referenceLabel);

                var priceLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0d
                };
                CompressedLayout.SetIsHeadless(priceLayout, true);

                var priceLabel = new Label
                {
                    AutomationId = "FormatedPriceLabel",
                    FontSize = (double)FindResource("BodyFontSizeSmall"),
                    HorizontalOptions = LayoutOptions.End,
                    Style = (Style)FindResource("BodyTextBlack")
                };
                priceLabel.SetBinding(Label.TextProperty, "FormattedPrice");
                priceLayout.Children.Add(priceLabel);

                var localPriceLabel = new Label
                {
                    Margin = new Thickness(0d, 10d, 0d, 0d),
                    AutomationId = "FormatedLocalPriceLabel",
                    FontSize = (double)FindResource("BodyFontSizeSmall"),
                    HorizontalOptions = LayoutOptions.End
                };
                // Visibility is the converter's result for FormattedLocalPrice, the same path that
                // feeds the text below.
                localPriceLabel.SetBinding(
                    VisualElement.IsVisibleProperty,
                    "FormattedLocalPrice",
                    converter: (IValueConverter)FindResource("NotNullOrEmptyConverter"));
                localPriceLabel.Style = (Style)FindResource("BodyTextBlack");
                localPriceLabel.SetBinding(Label.TextProperty, "FormattedLocalPrice");
                priceLayout.Children.Add(localPriceLabel);

                container.Children.Add(priceLayout);
                return container;
            }

            /// <summary>
            /// Returns the value from the first VisualElement in parentValues whose resources
            /// contain the key, skipping other objects and null dictionaries. A wrong type makes
            /// the caller's cast throw.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                // This fallback needs Application.Current to be non-null, and the indexer throws
                // KeyNotFoundException for a missing key.
                return Application.Current.Resources[key];
            }
        }
    }
}
