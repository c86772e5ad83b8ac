/*
 * Code-behind for a compiled-XAML full-page popup that exposes its binding context as a typed view
 * model through the popup view interface.
 */
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages.Filters
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class FilterFoldersPopupPage : BaseFullPagePopupPage, IPopupView<FilterFoldersPopupPageViewModel>
    {
        public FilterFoldersPopupPage()
        {
            InitializeComponent();
        }

        public FilterFoldersPopupPageViewModel ViewModel
        {
            // Yields null when no binding context is set or it holds another type, because the as
            // cast does not throw.
            get => BindingContext as FilterFoldersPopupPageViewModel;
            // Assigning here replaces the binding context, so the page's XAML bindings resolve
            // against the new view model.
            set => BindingContext = value;
        }
    }
}
