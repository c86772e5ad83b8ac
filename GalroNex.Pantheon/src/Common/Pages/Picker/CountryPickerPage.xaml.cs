/*
 * Country picker page that keeps its view model in BindingContext and takes its picker behaviour
 * from BasePickerPage.
 */
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Common.Pages.Picker.ItemTemplates;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages.Picker
{
    public sealed partial class CountryPickerPage : BasePickerPage, IView<CountryPickerViewModel>
    {
        public CountryPickerPage()
        {
            // Builds the controls declared in the paired XAML.
            this.InitializeComponent();
        }

        public CountryPickerViewModel ViewModel
        {
            // The "as" cast returns null instead of throwing when BindingContext is unset or holds
            // another type.
            get => BindingContext as CountryPickerViewModel;
            set => BindingContext = value;
        }
    }
}
