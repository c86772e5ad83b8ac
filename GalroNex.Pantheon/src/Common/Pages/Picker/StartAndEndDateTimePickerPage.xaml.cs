/*
 * Code-behind for a Xamarin.Forms page with build-time compiled XAML, typed through its base page
 * to the start-and-end date-time picker view model.
 */
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;

namespace GalroNex.Pantheon.Common.Pages.Picker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class StartAndEndDateTimePickerPage : BaseContentPage<StartAndEndDateTimePickerViewModel>
    {
        public StartAndEndDateTimePickerPage()
        {
            // Builds the controls declared in the compiled XAML; named elements stay null until
            // this call runs.
            InitializeComponent();
        }
    }
}
