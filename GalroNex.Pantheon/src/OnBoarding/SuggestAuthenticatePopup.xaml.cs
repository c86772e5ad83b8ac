using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class SuggestAuthenticatePopup : BaseFullPagePopupPage, IPopupView<SuggestAuthenticatePopupViewModel>
    {
        public SuggestAuthenticatePopup()
        {
            InitializeComponent();
        }

        public SuggestAuthenticatePopupViewModel ViewModel
        {
            get => BindingContext as SuggestAuthenticatePopupViewModel;
            set => BindingContext = value;
        }
    }
}
