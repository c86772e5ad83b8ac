/*
 * Xamarin.Forms page whose XAML is compiled at build time and whose base page is typed to
 * SitecorePageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SitecorePage : BaseContentPage<SitecorePageViewModel>
    {
        #region Constructors

        public SitecorePage()
        {
            // Builds the controls declared in the page's XAML; fields named there stay null until
            // this call returns.
            InitializeComponent();
        }

        #endregion
    }
}
