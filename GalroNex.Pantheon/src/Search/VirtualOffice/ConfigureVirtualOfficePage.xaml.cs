/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time and whose generic base
 * class ties it to its view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigureVirtualOfficePage : BaseContentPage<ConfigureVirtualOfficePageViewModel>
    {
        public ConfigureVirtualOfficePage()
        {
            // Builds the controls declared in the XAML, so named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
