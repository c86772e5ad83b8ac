using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;

namespace GalroNex.Pantheon.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Review payment page.
    /// </summary>
    public sealed partial class ReviewPaymentPage : BaseContentPage<ReviewPaymentPageViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReviewPaymentPage"/> class.
        /// </summary>
        public ReviewPaymentPage()
        {
            // Loads the XAML; its bindings resolve against ReviewPaymentPageViewModel, so renamed
            // view model properties fail silently at runtime.
            this.InitializeComponent();
        }
    }
}
