/*
 * Supplies the parameterless constructor and finalizer for the payment-methods page, loading its
 * XAML on creation and calling Dispose when the garbage collector finalizes the instance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Utilities;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ManagePaymentMethodsPage : BaseContentPage<ManagePaymentMethodsPageViewModel>
    {
        #region Constructors

        public ManagePaymentMethodsPage() : base()
        {
            // Builds the controls declared in the page's XAML, which is compiled ahead of time per
            // the attribute above; named elements stay null until this call returns.
            InitializeComponent();
        }

        ~ManagePaymentMethodsPage()
        {
            this.Dispose();
        }
        #endregion
    }
}
