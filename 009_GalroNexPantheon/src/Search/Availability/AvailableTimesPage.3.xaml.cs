using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Availability
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AvailableTimesPage : BaseContentPage<AvailableTimesViewModel>
    {

    }
}
