/*
 * A compiled-XAML picker page that stores a single-selection picker view model as its binding
 * context.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Pages.Picker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SingleSelectPickerPage : BasePickerPage, IView<SingleSelectionPickerViewModel>
    {
        public SingleSelectPickerPage()
        {
            InitializeComponent();
        }

        public SingleSelectionPickerViewModel ViewModel
        {
            // Because of the `as` cast, this returns null when the binding context is unset or
            // holds another type.
            get => BindingContext as SingleSelectionPickerViewModel;
            // Assigning replaces the binding context, so the page's XAML bindings resolve against
            // the new view model.
            set => BindingContext = value;
        }
    }
}
