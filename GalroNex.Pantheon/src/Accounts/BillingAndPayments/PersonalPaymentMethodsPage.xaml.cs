/*
 * Code-behind for a XAML-compiled page whose base class is parameterised with
 * PersonalPaymentMethodsPageViewModel; it only loads its markup.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class PersonalPaymentMethodsPage :
        BaseContentPage<PersonalPaymentMethodsPageViewModel>
    {
        public PersonalPaymentMethodsPage()
        {
            // Builds the compiled XAML element tree; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
