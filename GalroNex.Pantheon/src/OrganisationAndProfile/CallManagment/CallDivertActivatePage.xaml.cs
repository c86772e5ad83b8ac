using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallDivertActivatePage : BaseContentPage<CallDivertActivatePageViewModel>
    {
        public CallDivertActivatePage()
        {
            InitializeComponent();
        }
    }
}
