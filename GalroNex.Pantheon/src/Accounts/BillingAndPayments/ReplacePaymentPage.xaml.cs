/*
 * Xamarin.Forms page typed to ReplacePaymentPageViewModel through BaseContentPage; its constructor
 * builds the compiled XAML first, then calls LoadContent.
 */
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ReplacePaymentPage : BaseContentPage<ReplacePaymentPageViewModel>
    {
        public ReplacePaymentPage()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the elements declared in XAML already exist when
            // it is called.
            LoadContent();
        }
    }
}
