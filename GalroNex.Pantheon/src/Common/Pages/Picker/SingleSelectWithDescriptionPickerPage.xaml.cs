/*
 * A picker page built from compiled XAML, whose typed view model is kept in BindingContext so the
 * XAML bindings and code see one object.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Pages.Picker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SingleSelectWithDescriptionPickerPage : BasePickerPage, IView<SingleSelectWithDescriptionPickerViewModel>
    {
        public SingleSelectWithDescriptionPickerPage()
        {
            InitializeComponent();
        }

        public SingleSelectWithDescriptionPickerViewModel ViewModel
        {
            // The as cast yields null when BindingContext is unset or holds another type.
            get => BindingContext as SingleSelectWithDescriptionPickerViewModel;
            set => BindingContext = value;
        }
    }
}
