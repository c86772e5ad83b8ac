/*
 * Page for picking several items, whose view model is stored in and read back from the
 * Xamarin.Forms BindingContext.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Pages.Picker
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MultiSelectPickerPage : BasePickerPage, IView<MultiSelectionPickerViewModel>
    {
        public MultiSelectPickerPage()
        {
            InitializeComponent();
        }
        public MultiSelectionPickerViewModel ViewModel
        {
            // Yields null when the BindingContext holds any other type or nothing.
            get => BindingContext as MultiSelectionPickerViewModel;
            set => BindingContext = value;
        }
    }
}
