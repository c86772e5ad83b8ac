using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Availability
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class StartAndEndTimePickerPage : BaseContentPage<StartAndEndTimePickerPageViewModel>
    {
        public StartAndEndTimePickerPage()
        {
            InitializeComponent();
        }
    }
}
