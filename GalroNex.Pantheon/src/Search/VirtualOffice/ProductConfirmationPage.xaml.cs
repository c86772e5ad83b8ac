/*
 * Page code-behind that routes hardware back presses to its view model.
 */
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    public partial class ProductConfirmationPage
    {
        public ProductConfirmationPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ((ProductConfirmationPageViewModel)BindingContext)?.ExecuteOnBackButtonTapped();

            // True consumes the press, so Xamarin.Forms skips its default pop, even with no
            // binding context.
            return true;
        }
    }
}
