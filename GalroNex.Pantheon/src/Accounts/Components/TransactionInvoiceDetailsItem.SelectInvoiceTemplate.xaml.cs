/*
 * Builds a data template for a checkbox that passes its own bound item as the command parameter,
 * while its command, checked, enabled and visible states bind to properties of this grid. The
 * enabled binding inverts a boolean through a converter looked up by key, first in the nearest
 * element resources and then in the application resources.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Models.Models.Transactions;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class TransactionInvoiceDetailsItem : Grid
    {
        private DataTemplate CreateSelectInvoiceTemplate()
        {
            return new DataTemplate(() =>
            {
                var checkbox = new Checkbox
                {
                    Margin = new Thickness(0, 17, 0, 0),
                    AutomationId = "SelectInvoice",
                    HorizontalOptions = LayoutOptions.Center,
                    InputTransparent = false,
                    VerticalOptions = LayoutOptions.Start,
                    WidthRequest = 20
                };

                // The source is this grid, not the item, so every checkbox the template makes
                // shares one command and one IsSelected, IsDisabled and IsCanBeSelected state.
                checkbox.SetBinding(Button.CommandProperty, new Binding("SelectCenterTransactionCommand", source: this));
                checkbox.SetBinding(Button.CommandParameterProperty, new Binding("."));
                checkbox.SetBinding(Checkbox.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay, source: this));
                // The converter is looked up each time the template creates a checkbox, using
                // whatever resources can be reached at that moment.
                checkbox.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: FindConverter("InverseBoolConverter"), source: this));
                checkbox.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCanBeSelected", source: this));

                return checkbox;
            });
        }

        private IValueConverter FindConverter(string key)
        {
            Element element = this;
            while (element != null)
            {
                if (element is VisualElement visualElement
                    && visualElement.Resources != null
                    && visualElement.Resources.TryGetValue(key, out var localValue))
                {
                    // The first match ends the search, so a value under this key that isn't a
                    // converter gives null without checking further up.
                    return localValue as IValueConverter;
                }

                element = element.Parent;
            }

            if (Application.Current?.Resources != null
                && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue as IValueConverter;
            }

            return null;
        }
    }
}
