using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    [XamlCompilation ( XamlCompilationOptions.Compile )]
    public sealed partial class CompleteProfilePage : BaseContentPage<CompleteProfilePageViewModel>
    {
    }
}
