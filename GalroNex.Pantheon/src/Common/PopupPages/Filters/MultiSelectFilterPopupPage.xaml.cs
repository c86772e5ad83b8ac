/*
 * Popup page code-behind that exposes its BindingContext as a typed view model, so XAML bindings
 * and the IPopupView contract share one object.
 */
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using Xamarin.CommunityToolkit.UI.Views;

namespace GalroNex.Pantheon.Common.PopupPages.Filters
{
    public sealed partial class MultiSelectFilterPopupPage : BaseFullPagePopupPage, IPopupView<MultiSelectFilterPopupViewModel>
    {
        public MultiSelectFilterPopupPage()
        {
            InitializeComponent();
        }

        public MultiSelectFilterPopupViewModel ViewModel
        {
            // The as cast returns null, rather than throwing, when BindingContext is unset or
            // holds another type.
            get => BindingContext as MultiSelectFilterPopupViewModel;
            set => BindingContext = value;
        }

        
    }
}
