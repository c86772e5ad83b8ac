/*
 * Constructs the invoice-preferences tooltip popup, a full-page popup declared as the popup view
 * for its tooltip view model.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences;

namespace GalroNex.Pantheon.Accounts.InvoicePreferences
{
    public sealed partial class InvoicePreferencesTooltipPage : BaseFullPagePopupPage, IPopupView<InvoicePreferencesTooltipPageViewModel>
    {
        public InvoicePreferencesTooltipPage()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
