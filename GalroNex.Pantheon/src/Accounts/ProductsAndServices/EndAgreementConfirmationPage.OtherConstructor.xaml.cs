/*
 * Gives the partial confirmation page a parameterless constructor that builds the page from its
 * compiled XAML.
 */
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class EndAgreementConfirmationPage : BaseContentPage<EndAgreementConfirmationPageViewModel>
    {
        public EndAgreementConfirmationPage()
        {
            // Named elements declared in the XAML stay unset until this call returns.
            InitializeComponent();
        }
    }
}
