using GalroNex.Pantheon.Accounts.Components;
using GalroNex.Pantheon.Accounts.Events;
using GalroNex.Pantheon.Accounts.Helpers;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Helpers;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Views;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.Accounts.Components.ContentCardFrames.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Configuration;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
	public sealed partial class AddCreditDebitCardPage : BaseContentPage<AddCreditDebitCardPageViewModel>
	{
		public double FocusedElementAddedValue { get; set; }

		/// <summary>
		/// Registered under the property's own name so XAML can bind to it. Default bindings are
		/// two-way, so a value set on the page also flows back to the bound source. The value
		/// starts at 0.0 until something assigns it.
		/// </summary>
		public static readonly BindableProperty FocusedElementAddedValueProperty = BindableProperty.Create(nameof(FocusedElementAddedValue), typeof(double), typeof(AddCreditDebitCardPage), 0.0, BindingMode.TwoWay);
	}
}
