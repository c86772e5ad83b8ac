using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ManageAccountsPage : BaseContentPage<ManageAccountsPageViewModel>
    {
    }
}
