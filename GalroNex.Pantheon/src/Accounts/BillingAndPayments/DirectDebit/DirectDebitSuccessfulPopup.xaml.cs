/*
 * Full-page popup whose compiled XAML layout is bound through a typed ViewModel property that
 * simply reads and writes BindingContext, so both always refer to the same object.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DirectDebitSuccessfulPopup : BaseFullPagePopupPage, IPopupView<DirectDebitSuccessfulPopupViewModel>
    {
        public DirectDebitSuccessfulPopup()
        {
            InitializeComponent();
        }

        public DirectDebitSuccessfulPopupViewModel ViewModel
        {
            // Returns null rather than throwing when BindingContext is unset or holds another
            // type.
            get => BindingContext as DirectDebitSuccessfulPopupViewModel;
            set => BindingContext = value;
        }
    }
}
