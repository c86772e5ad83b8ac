/*
 * Builds the edit-card page from its XAML at runtime, then looks up each named control (the
 * radio-button grid, the name, address, city, postcode and phone fields, and the company-address
 * item) and stores it in the page's matching field so code can use it.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments {
    public sealed partial class EditCardPage : BaseContentPage<EditCardPageViewModel> {
        private void __InitComponentRuntime() {
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(EditCardPage));
            // This must run after LoadFromXaml, because FindByName searches the name scope that
            // loading creates, so an earlier lookup would find nothing.
            RadioButtonsGrid = this.FindByName<Xamarin.Forms.Grid>("RadioButtonsGrid");
            nameOnCardTextField = this.FindByName<Common.Components.TextField>("nameOnCardTextField");
            useCompanyAddressItem = this.FindByName<Accounts.Components.UseCompanyAddressItem>("useCompanyAddressItem");
            address1TextField = this.FindByName<Common.Components.TextField>("address1TextField");
            address2TextField = this.FindByName<Common.Components.TextField>("address2TextField");
            address3TextField = this.FindByName<Common.Components.TextField>("address3TextField");
            cityTextField = this.FindByName<Common.Components.TextField>("cityTextField");
            postcodeTextField = this.FindByName<Common.Components.TextField>("postcodeTextField");
            phoneTextField = this.FindByName<Common.Components.TelephoneNumberField>("phoneTextField");
        }
    }
}
