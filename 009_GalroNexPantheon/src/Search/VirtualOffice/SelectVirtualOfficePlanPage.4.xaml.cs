using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectVirtualOfficePlanPage : BaseContentPage<SelectVirtualOfficePlanPageViewModel>
    {
    }
}
