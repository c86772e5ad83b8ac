/*
 * Picks the template for a direct debit form field: bank code fields get a picker, and other
 * fields get a free-text input.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class DirectDebitItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate InputTemplate { get; set; }
        public DataTemplate PickerTemplate { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is FieldInputModel fieldInputModel)
            {
                return !fieldInputModel.IsBankCodePicker
                    ? InputTemplate
                    : PickerTemplate;
            }

            // Items that are not FieldInputModel get no template.
            return null;
        }
    }
}
