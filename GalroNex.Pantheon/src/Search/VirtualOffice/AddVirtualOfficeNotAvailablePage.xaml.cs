/*
 * Code-behind for a compiled XAML page whose base class is typed to
 * AddVirtualOfficeNotAvailablePageViewModel; it only builds the markup's controls.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddVirtualOfficeNotAvailablePage : BaseContentPage<AddVirtualOfficeNotAvailablePageViewModel>
    {
        public AddVirtualOfficeNotAvailablePage()
        {
            // Generated from the XAML; it creates the declared controls, so named elements are
            // null until it runs.
            InitializeComponent();
        }
    }
}
