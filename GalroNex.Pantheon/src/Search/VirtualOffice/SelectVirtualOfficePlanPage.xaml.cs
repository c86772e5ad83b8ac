/*
 * Code-behind of a compiled XAML page, typed to its view model through the generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectVirtualOfficePlanPage : BaseContentPage<SelectVirtualOfficePlanPageViewModel>
    {
        public SelectVirtualOfficePlanPage()
        {
            // Builds the elements declared in the page's XAML; named controls stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
