/*
 * Full-page Xamarin.Forms sort popup whose view model is stored as its BindingContext, so
 * assigning ViewModel rebinds the XAML.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages.Filters
{
    using GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels;

    public sealed partial class SortPopupPage : BaseFullPagePopupPage, IPopupView<SortPopupPageViewModel>
    {
        public SortPopupPage()
        {
            InitializeComponent();
        }        

        public SortPopupPageViewModel? ViewModel
        {
            // Returns null when the BindingContext is unset or holds another type.
            get => BindingContext as SortPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
