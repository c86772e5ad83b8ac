/*
 * Chooses a Xamarin.Forms row template for retainer input items, sending bank-code and currency
 * picker rows to PickerTemplate and all other rows to InputTemplate.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances;


public sealed class RetainerItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate InputTemplate { get; set; }
    public DataTemplate PickerTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        if (item is RetainerInputItem rii)
        {
            return !rii.IsBankCodePicker && !rii.IsCurrencyPicker ? InputTemplate : PickerTemplate;
        }

        // Items of any other type get no template.
        return null;
    }
}
