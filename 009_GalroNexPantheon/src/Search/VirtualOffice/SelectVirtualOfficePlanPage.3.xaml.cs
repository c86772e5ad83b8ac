using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectVirtualOfficePlanPage : BaseContentPage<SelectVirtualOfficePlanPageViewModel>
    {
        /// <summary>
        /// Binds this page to SelectVirtualOfficePlanPageViewModel through the generic
        /// BaseContentPage type argument.
        /// </summary>
        public SelectVirtualOfficePlanPage()
        {
            // Loads the XAML, compiled at build time by XamlCompilation.
            InitializeComponent();
        }
    }
}
