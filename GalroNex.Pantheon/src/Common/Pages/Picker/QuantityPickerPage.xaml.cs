/*
 * Code-behind for a XAML page whose generic base page is typed to QuantityPickerPageViewModel; its
 * markup is compiled at build time.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Pages.Picker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class QuantityPickerPage : BaseContentPage<QuantityPickerPageViewModel>
    {
        public QuantityPickerPage()
        {
            // Builds the controls declared in the page's XAML, so named elements exist only after
            // this call.
            InitializeComponent();
        }
    }
}
