/*
 * Code-behind for a XAML-compiled page, binding it to AddVirtualOfficePageViewModel through the
 * generic base page.
 */
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddVirtualOfficePage : Common.Pages.BaseContentPage<AddVirtualOfficePageViewModel>
    {
        public AddVirtualOfficePage() : base()
        {
            // Builds the controls declared in the page's XAML; they exist only after this call.
            InitializeComponent();
        }
    }
}
