/*
 * Code-behind for a full-page popup that loads its compiled XAML and exposes its binding context
 * as the typed view model.
 */
using System.Diagnostics.CodeAnalysis;
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HowPricingAndBillingWorksPopupPage : BaseFullPagePopupPage,
		IPopupView<HowPricingAndBillingWorksPopupViewModel>
	{
		public HowPricingAndBillingWorksPopupPage()
		{
			InitializeComponent();
		}

		public new HowPricingAndBillingWorksPopupViewModel ViewModel
		{
			// Returns null when the binding context holds any other type, because the as cast does
			// not throw.
			get => BindingContext as HowPricingAndBillingWorksPopupViewModel;
			set => BindingContext = value;
		}
	}
}
