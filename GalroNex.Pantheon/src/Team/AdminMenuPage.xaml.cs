using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Team;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AdminMenuPage : BaseContentPage<AdminMenuPageViewModel>
    {
        public AdminMenuPage()
        {
            InitializeComponent();
        }
    }
}
