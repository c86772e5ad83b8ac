/*
 * Resizes the page's carousel whenever the view model publishes new product plans, so that the
 * plan with the most features fits.
 */
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
	[XamlFilePath("OnBoarding\\RegistrationCompletedPage.xaml")]
	public sealed partial class RegistrationCompletedPage : Common.Pages.BaseContentPage<RegistrationCompletedPageViewModel>
	{
		public RegistrationCompletedPage() => this.InitializeComponent();

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// Subscribes only when a view model is attached.
			if (ViewModel != null)
				ViewModel.PropertyChanged += OnViewModelPropertyChanged;
		}

		void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ViewModel.ProductPlans))
			{
				var mostAttributes = ViewModel.ProductPlans.Max(p => p.Content.Features.Count);
				// A fixed 150 plus 75 per feature of the largest plan; for example, 3 features
				// gives 150 + 225 = 375.
				this.carousel.CarouselHeight = 150 + (mostAttributes * 75);
			}
		}
    }
}
