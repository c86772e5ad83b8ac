/*
 * Builds the page's XAML, then gives its collection view an item template from
 * AccountItemTemplateLoader.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class ManageAccountsPage : BaseContentPage<ManageAccountsPageViewModel>
    {
        public ManageAccountsPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which assigns collectionView from the XAML.
            collectionView.ItemTemplate = new DataTemplate(new AccountItemTemplateLoader().LoadDataTemplate);
        }
    }
}
