/*
 * Supplies the parameterless constructor for the payment review page, which derives from
 * BaseContentPage with ReviewPaymentPageViewModel as its type argument.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Abstractions;
using Microsoft.AppCenter.Crashes;
using Xamarin.CommunityToolkit.Extensions;

namespace GalroNex.Pantheon.Accounts
{
	[XamlFilePath("Accounts/InvoicesAndTransactions/ReviewPaymentPage.xaml")]
	public partial class ReviewPaymentPage : BaseContentPage<ReviewPaymentPageViewModel>
	{
		public ReviewPaymentPage()
		{
			// Builds the controls declared in the XAML file named by XamlFilePath; named elements
			// from that layout stay null until this call runs.
			InitializeComponent();
		}
	}
}
