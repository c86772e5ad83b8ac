using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Helpers;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RegistrationCompletedPage : BaseContentPage<RegistrationCompletedPageViewModel>
    {
    }
}
