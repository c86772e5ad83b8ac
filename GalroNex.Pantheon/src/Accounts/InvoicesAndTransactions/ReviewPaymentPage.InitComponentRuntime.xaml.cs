using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.InvoicesAndTransactions
{
    [XamlFilePath("Accounts\\InvoicesAndTransactions\\ReviewPaymentPage.xaml")]
    public sealed partial class ReviewPaymentPage : BaseContentPage<ReviewPaymentPageViewModel>
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        #pragma warning disable
        private BaseContentPage<ReviewPaymentPageViewModel> reviewPaymentPage;

        private void __InitComponentRuntime()
        {
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof (ReviewPaymentPage));
            reviewPaymentPage = this.FindByName<BaseContentPage<ReviewPaymentPageViewModel>>("reviewPaymentPage");
        }
    }
}
