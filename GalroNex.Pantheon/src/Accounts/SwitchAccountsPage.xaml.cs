using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SwitchAccountsPage : BaseContentPage<SwitchAccountsPageViewModel>
    {
        public SwitchAccountsPage()
        {
            InitializeComponent();
        }
    }
}
