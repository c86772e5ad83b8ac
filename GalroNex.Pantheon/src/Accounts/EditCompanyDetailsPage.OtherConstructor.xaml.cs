/*
 * Wires the billing address text fields to properties under BillingAddressManager, binding from
 * code once the page's components are initialised. The first address line carries full validation
 * state, while lines two and three bind only their text.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Localisation;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Services;
using GalroNex.Pantheon.Core.Api.Models.Request;
using GalroNex.Pantheon.Core.Utils;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Models.Models.Enums;
using Plugin.Calendars.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
	{
		public EditCompanyDetailsPage()
		{
			// Component initialisation runs first so the text fields exist before the bindings are
			// attached to them.
			__InitComponentRuntime();
			ApplyBillingAddressBindings();
		}

		private void ApplyBillingAddressBindings()
		{
			// These paths name no Source, so they resolve against each field's inherited
			// BindingContext.
			address1TextField.SetBinding(TextField.ErrorsProperty, new Binding("BillingAddressManager.BillingAddressLine1.Errors"));
			address1TextField.SetBinding(TextField.IsDirtyProperty, new Binding("BillingAddressManager.BillingAddressLine1.IsDirty"));
			address1TextField.SetBinding(TextField.IsValidProperty, new Binding("BillingAddressManager.BillingAddressLine1.IsValid"));
			address1TextField.SetBinding(TextField.TextProperty, new Binding("BillingAddressManager.BillingAddressLine1.Value"));

			// This path binds the property itself rather than a .Value member, and no error or
			// validity state is bound.
			address2TextField.SetBinding(TextField.TextProperty, new Binding("BillingAddressManager.BillingAddressLine2"));

			address3TextField.SetBinding(TextField.TextProperty, new Binding("BillingAddressManager.BillingAddressLine3"));
		}
	}
}
