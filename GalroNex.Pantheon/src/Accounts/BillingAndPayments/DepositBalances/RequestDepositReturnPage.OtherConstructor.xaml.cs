/*
 * Supplies a parameterless constructor for the deposit return request page, whose view model type
 * comes from the generic base page and whose layout comes from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Api.Pantheon;
using GalroNex.Pantheon.Core.Resources;
using GalroNex.Pantheon.Core.Services.Interfaces;
using GalroNex.Pantheon.Core.Util;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances.Http.Requests;
using GalroNex.Pantheon.Models.Validation;


namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class RequestDepositReturnPage : BaseContentPage<RequestDepositReturnPageViewModel>
	{
		/// <summary>
		/// Takes no arguments, so the page can be created without passing anything in.
		/// </summary>
		public RequestDepositReturnPage()
		{
			// Builds the controls declared in the XAML, which the attribute above compiles at
			// build time.
			InitializeComponent();
		}
	}
}
