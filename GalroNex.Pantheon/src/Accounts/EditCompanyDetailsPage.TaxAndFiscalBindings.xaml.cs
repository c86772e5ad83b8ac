/*
 * Supplies the binding paths that tie the page's tax and fiscal controls to its view model, mostly
 * through the TaxManager and FiscalDataManager objects. Each property builds a new Binding on
 * every access, so no instance is shared between the controls that use it.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
    {
        private static Binding TaxVatNumberIsValidBinding => new Binding("TaxManager.TaxVatNumber.IsValid");

        private static Binding TaxVatNumberLabelBinding => new Binding("TaxManager.TaxVatNumberLabel");

        /// <summary>
        /// This binding reads Value while the IsValid binding above reads the same TaxVatNumber
        /// object, so the entered number and its validity state come from one source.
        /// </summary>
        private static Binding TaxVatNumberValueBinding => new Binding("TaxManager.TaxVatNumber.Value");

        private static Binding TaxVatNumberTooltipBinding => new Binding("TaxManager.TaxVatNumberTooltip");

        private static Binding FiscalStatusDataBinding => new Binding("FiscalDataManager.FiscalStatusData");

        private static Binding IsFiscalStatusBinding => new Binding("FiscalDataManager.IsFiscalStatus");

        private static Binding IsEInvoicingBinding => new Binding("FiscalDataManager.IsEInvoicing");

        private static Binding InvoicingOperatorTranslationKeyBinding => new Binding("FiscalDataManager.InvoicingOperatorTranslationKey");

        private static Binding InvoicingOperatorTooltipTranslationKeyBinding => new Binding("FiscalDataManager.InvoicingOperatorTooltipTranslationKey");

        /// <summary>
        /// Unlike the other bindings, this path has no manager prefix, so it resolves against the
        /// binding context itself.
        /// </summary>
        private static Binding SelectInvoicingOperatorCommandBinding => new Binding("SelectInvoicingOperatorCommand");

        private static Binding SelectedInvoicingOperatorLabelBinding => new Binding("FiscalDataManager.SelectedInvoicingOperatorLabel");
    }
}
