/*
 * Page that creates its view model, binds to it, runs the view model's async initialization each
 * time it appears, and hands the back button to the view model.
 */
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Core.Search;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewBookingPage : BaseContentPage<ReviewBookingPageViewModel>
    {
        public ReviewBookingPage()
        {
            InitializeComponent();
            this.InitializeViewModel<ReviewBookingPageViewModel>();
            // Runs after InitializeViewModel so ViewModel is already set when bound.
            this.BindingContext = ViewModel;
        }

        #region Overrides
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.InitializeAsync().ConfigureAwait(false);
        }

        protected override bool OnBackButtonPressed()
        {
            ViewModel?.BackButtonClicked?.Execute(null);
            // Returning true blocks default back navigation, even when ViewModel or its command is
            // null.
            return true;
        }
        #endregion
    }
}
