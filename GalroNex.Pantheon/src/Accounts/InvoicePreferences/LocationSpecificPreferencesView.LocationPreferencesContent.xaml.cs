/*
 * Builds in code the vertical list of a location's invoice preferences: product type, invoice
 * format, language, billing frequency, delivery method, invoice layout, and a list of PO numbers.
 * Each row is an UnorderedListItem whose formatted text pairs a translated label span with a value
 * span bound to the inherited binding context. Labels come from Translate, and value converters
 * come from GetConverter, which looks in the view's own resources before the application's.
 * Visibility of several rows follows properties of the bound model through bindings and data
 * triggers.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class LocationSpecificPreferencesView : Grid
    {
        /// <summary>
        /// Returns a new StackLayout on each call, with rows added in display order, so the order
        /// of the Add calls below is the on-screen order.
        /// </summary>
        private View CreateLocationPreferencesContent()
        {
            var container = new StackLayout { Orientation = StackOrientation.Vertical };

            // Starts hidden and has no binding or trigger on IsVisible, so it stays hidden unless
            // something else sets IsVisible.
            var productTypeItem = new UnorderedListItem { AutomationId = "ProductTypeItem", IsVisible = false };
            var productTypeText = new FormattedString();
            productTypeText.Spans.Add(new Span { Text = Translate("ACCOUNT.INVOICE_PREFERENCES.PRODUCT_TYPE", "{0}:") });
            productTypeText.Spans.Add(new Span { Text = Translate("ACCOUNT.INVOICE_PREFERENCES.PRODUCT_TYPE", " {0}") });
            // The formatted text is assigned only after all spans are added, so the item receives
            // the finished string.
            productTypeItem.SetValue(UnorderedListItem.FormattedTextProperty, productTypeText);
            container.Children.Add(productTypeItem);

            var invoiceFormatItem = new UnorderedListItem { AutomationId = "InvoiceFormatItem" };
            var invoiceFormatText = new FormattedString();
            invoiceFormatText.Spans.Add(new Span { Text = Translate("ACCOUNT.INVOICE_PREFERENCES.INVOICE_FORMAT", "{0}:") });
            var invoiceFormatValue = new Span();
            // The " {0}" format puts a leading space before the converted enum text, so the label
            // span ending in ":" and this value render as "Label: Value".
            invoiceFormatValue.SetBinding(Span.TextProperty, new Binding("InvoiceFormatId", converter: GetConverter("EnumTranslationConverter"), stringFormat: " {0}"));
            invoiceFormatText.Spans.Add(invoiceFormatValue);
            invoiceFormatItem.SetValue(UnorderedListItem.FormattedTextProperty, invoiceFormatText);
            container.Children.Add(invoiceFormatItem);

            var invoiceLanguageItem = new UnorderedListItem { AutomationId = "InvoiceLanguageItem" };
            // Visibility and the value text both bind to LanguageName, so the row and its value
            // follow the same property.
            invoiceLanguageItem.SetBinding(VisualElement.IsVisibleProperty, new Binding("LanguageName", converter: GetConverter("NotNullConverter")));
            var invoiceLanguageText = new FormattedString();
            invoiceLanguageText.Spans.Add(new Span { Text = Translate("ACCOUNT.INVOICE_PREFERENCES.INVOICE_LANGUAGE", "{0}:") });
            var invoiceLanguageValue = new Span();
            invoiceLanguageValue.SetBinding(Span.TextProperty, new Binding("LanguageName", stringFormat: " {0}"));
            invoiceLanguageText.Spans.Add(invoiceLanguageValue);
            invoiceLanguageItem.SetValue(UnorderedListItem.FormattedTextProperty, invoiceLanguageText);
            container.Children.Add(invoiceLanguageItem);

            var billingFrequencyItem = new UnorderedListItem { AutomationId = "BillingFrequencyItem" };
            var billingFrequencyText = new FormattedString();
            billingFrequencyText.Spans.Add(new Span { Text = Translate("ACCOUNT.INVOICE_PREFERENCES.INVOICE_FREQUENCY", "{0}:") });
            var billingFrequencyValue = new Span();
            billingFrequencyValue.SetBinding(Span.TextProperty, new Binding("InvoiceFrequency", stringFormat: " {0}"));
            billingFrequencyText.Spans.Add(billingFrequencyValue);
            billingFrequencyItem.SetValue(UnorderedListItem.FormattedTextProperty, billingFrequencyText);
            // With no trigger matching, the row keeps its default visibility; when
            // InvoiceFrequencyVisibility equals "Hidden", this setter makes it invisible, and
            // removing the trigger makes the value ignored.
            var hiddenTrigger = new DataTrigger(typeof(UnorderedListItem))
            {
                Binding = new Binding("InvoiceFrequencyVisibility"),
                Value = "Hidden"
            };
            hiddenTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            billingFrequencyItem.Triggers.Add(hiddenTrigger);
            // The value "HiddenAndShowMessage" also hides the row; any other value, such as one
            // meant to show it, leaves the row visible.
            var hiddenWithMessageTrigger = new DataTrigger(typeof(UnorderedListItem))
            {
                Binding = new Binding("InvoiceFrequencyVisibility"),
                Value = "HiddenAndShowMessage"
            };
            hiddenWithMessageTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            billingFrequencyItem.Triggers.Add(hiddenWithMessageTrigger);
            container.Children.Add(billingFrequencyItem);

            var deliveryMethodItem = new UnorderedListItem { AutomationId = "DeliveryMethofItem" };
            // The row's visibility binds directly to CanChangeDeliveryMethod, so that property
            // must be a bool for the binding to set IsVisible.
            deliveryMethodItem.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanChangeDeliveryMethod"));
            var deliveryMethodText = new FormattedString();
            deliveryMethodText.Spans.Add(new Span { Text = Translate("ACCOUNT.INVOICE_PREFERENCES.DELIVERY_METHOD", "{0}:") });
            var deliveryMethodValue = new Span();
            deliveryMethodValue.SetBinding(Span.TextProperty, new Binding("InvoiceMethodId", converter: GetConverter("EnumTranslationConverter"), stringFormat: " {0}"));
            deliveryMethodText.Spans.Add(deliveryMethodValue);
            deliveryMethodItem.SetValue(UnorderedListItem.FormattedTextProperty, deliveryMethodText);
            container.Children.Add(deliveryMethodItem);

            var invoiceLayoutItem = new UnorderedListItem { AutomationId = "InvoiceLayoutItem" };
            var invoiceLayoutText = new FormattedString();
            invoiceLayoutText.Spans.Add(new Span { Text = Translate("ACCOUNT.INVOICE_PREFERENCES.INVOICE_LAYOUT", "{0}:") });
            var invoiceLayoutValue = new Span();
            invoiceLayoutValue.SetBinding(Span.TextProperty, new Binding("SplitInvoicingTypeId", converter: GetConverter("EnumTranslationConverter"), stringFormat: " {0}"));
            invoiceLayoutText.Spans.Add(invoiceLayoutValue);
            invoiceLayoutItem.SetValue(UnorderedListItem.FormattedTextProperty, invoiceLayoutText);
            container.Children.Add(invoiceLayoutItem);

            var poNumbersHeader = new UnorderedListItem { AutomationId = "PoNumbersHeader" };
            // The header's visibility goes through the converter on the same PoNumbers property
            // that feeds the list below.
            poNumbersHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("PoNumbers", converter: GetConverter("ListNotNullOrEmptyConverter")));
            poNumbersHeader.SetValue(UnorderedListItem.TextProperty, Translate("ACCOUNT.INVOICE_PREFERENCES.PONUMBERS_HEADER"));
            container.Children.Add(poNumbersHeader);

            // The 16-unit left padding indents the PO rows under the header, and zero spacing
            // stacks them without gaps.
            var poNumbersList = new StackLayout
            {
                Padding = new Thickness(16d, 0d, 0d, 0d),
                AutomationId = "PoNumbersList",
                Spacing = 0d
            };
            // Bound items feed BindableLayout, which regenerates the child rows when PoNumbers is
            // replaced or, for a collection that raises change notifications, when it changes.
            poNumbersList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PoNumbers"));
            // CreatePoNumberListItem is called once for each item in PoNumbers to build its row.
            BindableLayout.SetItemTemplate(poNumbersList, new DataTemplate(CreatePoNumberListItem));
            container.Children.Add(poNumbersList);

            return container;
        }

        /// <summary>
        /// Creates a fresh StaticTranslateExtension for each lookup. StringFormat is assigned only
        /// when one is passed, so a call without it leaves the extension's own default in place.
        /// </summary>
        private static string Translate(string key, string stringFormat = null)
        {
            var extension = new StaticTranslateExtension { Key = key };
            if (stringFormat != null)
            {
                extension.StringFormat = stringFormat;
            }

            // Calls ProvideValue with a null service provider, and the result is cast to string,
            // so a non-string result throws InvalidCastException.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        /// <summary>
        /// Returns the converter stored under key, with a local resource taking precedence over an
        /// application-level one of the same key.
        /// </summary>
        private IValueConverter GetConverter(string key)
        {
            // Resources is checked for null first because the view may have no resource dictionary
            // of its own.
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
            {
                return (IValueConverter)localValue;
            }

            // The ResourceDictionary indexer throws KeyNotFoundException when the key is absent,
            // so every key used above must be defined at one of the two levels.
            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
