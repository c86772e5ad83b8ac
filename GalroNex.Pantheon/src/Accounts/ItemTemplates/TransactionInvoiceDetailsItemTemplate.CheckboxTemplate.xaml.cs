/*
 * Builds the invoice-selection checkbox for a transaction invoice row and binds its command,
 * checked state, enabled state and visibility to properties on invoiceDetailsExpandedItemRoot.
 * Converters are looked up in this element's resources, then in the application's.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Components;
namespace GalroNex.Pantheon.Accounts.ItemTemplates;

using Application = Xamarin.Forms.Application;

public sealed partial class TransactionInvoiceDetailsItemTemplate : Grid
{
	private Checkbox CreateSelectInvoiceCheckbox()
	{
		Checkbox checkbox = new Checkbox
		{
			Margin = new Thickness(0.0, 17.0, 0.0, 0.0),
			AutomationId = "SelectInvoice",
			HorizontalOptions = LayoutOptions.Center,
			InputTransparent = false,
			VerticalOptions = LayoutOptions.Start,
			WidthRequest = 20.0
		};
		checkbox.SetBinding(Button.CommandProperty, new Binding("SelectCenterTransactionCommand", source: invoiceDetailsExpandedItemRoot));
		// The "." path passes the row's own binding context to the command as its parameter.
		checkbox.SetBinding(Button.CommandParameterProperty, new Binding("."));
		// TwoWay lets a tap write IsSelected back to the source, not only read it.
		checkbox.SetBinding(Checkbox.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay, source: invoiceDetailsExpandedItemRoot));
		// IsEnabled is IsDisabled passed through the converter found under "InverseBoolConverter".
		checkbox.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: FindConverter("InverseBoolConverter"), source: invoiceDetailsExpandedItemRoot));
		checkbox.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCanBeSelected", source: invoiceDetailsExpandedItemRoot));
		return checkbox;
	}

	private IValueConverter FindConverter(string key)
	{
		if (Resources != null && Resources.TryGetValue(key, out object value))
		{
			// A local match that is not an IValueConverter gives null, without trying the
			// application resources.
			return value as IValueConverter;
		}
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value as IValueConverter;
		}
		return null;
	}
}
