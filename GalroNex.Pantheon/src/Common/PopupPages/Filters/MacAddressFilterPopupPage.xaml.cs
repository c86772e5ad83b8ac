/*
 * A full-page popup that loads its compiled XAML layout and keeps its view model in
 * BindingContext.
 */
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages.Filters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MacAddressFilterPopupPage : BaseFullPagePopupPage, IPopupView<MacAddressFilterPopupPageViewModel>
    {
        public MacAddressFilterPopupPage()
        {
            InitializeComponent();
        }

        public MacAddressFilterPopupPageViewModel ViewModel
        {
            // The as cast returns null, rather than throwing, when BindingContext is unset or
            // holds another type.
            get => BindingContext as MacAddressFilterPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
