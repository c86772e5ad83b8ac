using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.AddService
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
    {
    }
}
