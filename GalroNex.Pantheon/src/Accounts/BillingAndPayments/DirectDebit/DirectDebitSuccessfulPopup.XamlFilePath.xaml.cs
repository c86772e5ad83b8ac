using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Navigation.Interfaces;
using GalroNex.Pantheon.Core.Popups.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Navigation.Parameters.Accounts.BillingAndPayments.DirectDebit;
using Rg.Plugins.Popup.Contracts;
using GalroNex.Pantheon.Diagnostics.Services.Logging.Services.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit;

[XamlFilePath("Accounts\\BillingAndPayments\\DirectDebit\\DirectDebitSuccessfulPopup.xaml")]
public sealed partial class DirectDebitSuccessfulPopup : BaseFullPagePopupPage, IPopupView<DirectDebitSuccessfulPopupViewModel>
{
}
