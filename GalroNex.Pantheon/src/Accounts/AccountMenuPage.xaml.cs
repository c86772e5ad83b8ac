/*
 * Xamarin.Forms page bound to AccountMenuPageViewModel that answers IScrollToTopAware by jumping
 * its menu list to the start.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AccountMenuPage : BaseContentPage<AccountMenuPageViewModel>, IScrollToTopAware
    {
        public AccountMenuPage()
        {
            this.InitializeComponent();
        }

        public void ScrollToTop()
        {
            // The returned task is not awaited, and false turns off animation, so the jump is
            // immediate.
            MenuItemsList.ScrollToAsync(0, 0, false);
        }
    }
}
