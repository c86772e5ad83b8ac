using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Shows the card issuer's 3-D Secure challenge; the view model decides from each address the
    /// web view goes to whether the challenge is done.
    /// </summary>
    public sealed partial class ThreeDsChallengePopupPage : BaseFullPagePopupPage, IPopupView<ThreeDsChallengePopupPageViewModel>
    {
        public ThreeDsChallengePopupPage() => InitializeComponent();

        public ThreeDsChallengePopupPageViewModel ViewModel
        {
            get => BindingContext as ThreeDsChallengePopupPageViewModel;
            set => BindingContext = value;
        }

        private void OnWebViewNavigating(object sender, WebNavigatingEventArgs e)
        {
            if (ViewModel != null)
            {
                e.Cancel = !ViewModel.WebViewWillNavigate(e.Url);
            }
        }

        private void OnWebViewNavigated(object sender, WebNavigatedEventArgs e) => ViewModel?.WebPageLoadingFinished();
    }
}
