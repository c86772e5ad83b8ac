/*
 * Code-behind for a page whose XAML is compiled at build time, with a base class typed to
 * ViewUsageReportPageViewModel.
 */
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.NetworkDevices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.NetworkDevices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewUsageReportPage : BaseContentPage<ViewUsageReportPageViewModel>
    {
        public ViewUsageReportPage()
        {
            // Builds the controls declared in the page's XAML; without this call none of that
            // markup appears.
            InitializeComponent();
        }
    }
}
