/*
 * Shows a PaymentItemViewModel with the simple payment row template, and anything else, including
 * null, with the placeholder template.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class PaymentItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PlaceholderPaymentItemTemplate { get; set; }
        public DataTemplate SimplePaymentItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The check is on type only, so the view model's values never affect the choice.
            if (item is PaymentItemViewModel)
            {
                return SimplePaymentItemTemplate;
            }

            return PlaceholderPaymentItemTemplate;
        }
    }
}
