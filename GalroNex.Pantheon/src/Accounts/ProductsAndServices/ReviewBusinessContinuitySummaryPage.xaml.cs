/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time, typed through its
 * generic base to ReviewBusinessContinuitySummaryPageViewModel.
 */
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class ReviewBusinessContinuitySummaryPage : BaseContentPage<ReviewBusinessContinuitySummaryPageViewModel>
	{
		public ReviewBusinessContinuitySummaryPage()
		{
			// Builds the controls declared in the XAML; named elements are null until this runs.
			InitializeComponent();
		}
	}
}
