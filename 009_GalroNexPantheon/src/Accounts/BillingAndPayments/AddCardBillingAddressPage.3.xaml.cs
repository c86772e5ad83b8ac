using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments;

[XamlCompilation(XamlCompilationOptions.Compile)]
[Preserve(AllMembers = true, Conditional = false)]
public sealed partial class AddCardBillingAddressPage : BaseContentPage<AddCardBillingAddressPageViewModel> {}
