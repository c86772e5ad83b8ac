/*
 * Hosts an actions popup page that keeps its view model in the binding context, so the XAML
 * bindings and the ViewModel property read the same object.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ActionsPopupPage : BaseFullPagePopupPage, IPopupView<ActionsPopupPageViewModel>
    {
        public ActionsPopupPage()
        {
            InitializeComponent();
        }
        public ActionsPopupPageViewModel ViewModel
        {
            // Returns null when the binding context holds some other type.
            get => BindingContext as ActionsPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
