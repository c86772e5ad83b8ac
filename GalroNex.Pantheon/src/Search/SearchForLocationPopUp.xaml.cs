using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SearchForLocationPopUp : PopupPage, IPopupView<SearchForLocationPopUpViewModel>
    {
        public SearchForLocationPopUp()
        {
            InitializeComponent();
        }

        public SearchForLocationPopUpViewModel ViewModel
        {
            get => BindingContext as SearchForLocationPopUpViewModel;
            set => BindingContext = value;
        }

        protected override bool OnBackgroundClicked()
        {
            ViewModel?.DismissCommand?.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
