/*
 * Code-behind for a build-time-compiled XAML page, typed through its generic base page to
 * CentreSelectionPageViewModel, with no logic of its own.
 */
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CentreSelectionPage : GalroNex.Pantheon.Common.Pages.BaseContentPage<CentreSelectionPageViewModel>
    {
        public CentreSelectionPage()
        {
            // Builds the visual tree declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
