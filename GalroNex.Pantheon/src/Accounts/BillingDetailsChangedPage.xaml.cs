/*
 * Xamarin.Forms page code-behind, generically parameterized on BillingDetailsChangedPageViewModel,
 * that only loads its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    public partial class BillingDetailsChangedPage : Common.Pages.BaseContentPage<GalroNex.Pantheon.Core.Accounts.BillingDetailsChangedPageViewModel> {
        /// <summary>
        /// InitializeComponent builds the controls declared in the page's XAML.
        /// </summary>
        public BillingDetailsChangedPage() => InitializeComponent();
    }
}
