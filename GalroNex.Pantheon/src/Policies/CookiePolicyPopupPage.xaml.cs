/*
 * Full-page popup that keeps its CookiePolicyPopupPageViewModel in BindingContext and exposes it
 * through the ViewModel property that IPopupView requires.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Policies
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CookiePolicyPopupPage : BaseFullPagePopupPage, IPopupView<CookiePolicyPopupPageViewModel>
    {
        public CookiePolicyPopupPage()
        {
            // Builds the controls declared in XAML.
            InitializeComponent();
        }

        public CookiePolicyPopupPageViewModel ViewModel
        {
            // Returns null when BindingContext is unset or holds another type.
            get => BindingContext as CookiePolicyPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
