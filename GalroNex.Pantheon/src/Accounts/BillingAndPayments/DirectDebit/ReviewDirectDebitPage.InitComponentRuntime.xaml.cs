/*
 * Loads this page's XAML markup at runtime and then stores the element named "root" in a field.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit;

public sealed partial class ReviewDirectDebitPage : BaseContentPage<ReviewDirectDebitPageViewModel>
{
    /// <summary>
    /// Holds the XAML element named "root"; it stays unset until __InitComponentRuntime has run.
    /// </summary>
    private BaseContentPage<ReviewDirectDebitPageViewModel> root;

    private void __InitComponentRuntime()
    {
        // Must run before the lookup below, because loading builds the element tree and registers
        // its names.
        global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml<ReviewDirectDebitPage>(this, typeof(ReviewDirectDebitPage));
        // Searches the name scope created by the load above for "root".
        root = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit.ReviewDirectDebitPageViewModel>>((global::Xamarin.Forms.Element)this, "root");
    }
}
