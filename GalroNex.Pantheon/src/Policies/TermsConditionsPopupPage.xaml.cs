/*
 * Code-behind for a compiled-XAML full-page popup that exposes its typed view model through the
 * page's BindingContext, so the XAML bindings and the view model share one object.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Policies
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class TermsConditionsPopupPage : BaseFullPagePopupPage, IPopupView<TermsConditionsPopupPageViewModel>
    {
        public TermsConditionsPopupPage()
        {
            InitializeComponent();
        }

        #region Properties

        public TermsConditionsPopupPageViewModel ViewModel
        {
            // The as-cast yields null when BindingContext is unset or holds another type, rather
            // than throwing.
            get => BindingContext as TermsConditionsPopupPageViewModel;
            set => BindingContext = value;
        }

        #endregion
    }
}
