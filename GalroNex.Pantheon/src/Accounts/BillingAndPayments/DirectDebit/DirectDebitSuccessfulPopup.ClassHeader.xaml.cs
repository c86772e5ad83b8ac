using GalroNex.Pantheon.Common.Constants;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
  public sealed partial class DirectDebitSuccessfulPopup : BaseFullPagePopupPage, IPopupView<DirectDebitSuccessfulPopupViewModel>
  {
  }
}
