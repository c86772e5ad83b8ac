/*
 * Code-behind for a XAML page whose base type is parameterized by the purchase-review view model;
 * its only work is loading the markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewAndConfirmPurchasePage : BaseContentPage<ReviewAndConfirmPurchasePageViewModel>
    {
        public ReviewAndConfirmPurchasePage()
        {
            // Builds the controls declared in the paired XAML, so named elements stay null until
            // this call runs.
            InitializeComponent();
        }
    }
}
