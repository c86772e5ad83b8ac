/*
 * Code-behind for a XAML popup page that exposes its BindingContext as a typed view model.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public sealed partial class QrCodePopupPage : BaseFullPagePopupPage, IPopupView<QrCodePopupPageViewModel>
    {
        public QrCodePopupPage()
        {
            InitializeComponent();
        }

        public QrCodePopupPageViewModel ViewModel
        {
            // Returns null if BindingContext is unset or another type, because "as" does not
            // throw.
            get => BindingContext as QrCodePopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
