using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public sealed partial class UnlockDoorInfoPopupPage : BaseFullPagePopupPage, IPopupView<UnlockDoorInfoPopupPageViewModel>
    {
        public UnlockDoorInfoPopupPage()
        {
            InitializeComponent();
        }

        public UnlockDoorInfoPopupPageViewModel ViewModel
        {
            get => BindingContext as UnlockDoorInfoPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
