/*
 * Full-page popup whose view model is stored as its binding context, so the popup contract can
 * assign it and the compiled XAML bindings read it.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Policies
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsConditionsHouseRulesPopupPage : BaseFullPagePopupPage, IPopupView<TermsConditionsHouseRulesPopupPageViewModel>
    {
        public TermsConditionsHouseRulesPopupPage()
        {
            InitializeComponent();
        }

        public TermsConditionsHouseRulesPopupPageViewModel ViewModel
        {
            // Returns null if the binding context is unset or of another type, because the as cast
            // yields null instead of throwing.
            get => BindingContext as TermsConditionsHouseRulesPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
