/*
 * Code-behind for a XAML page whose generic base class takes the call divert phone setup view
 * model type.
 */
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Pages;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment
{
    public sealed partial class CallDivertSetupPhonePage : BaseContentPage<Core.ViewModels.OrganisationAndProfile.CallManagment.CallDivertSetupPhonePageViewModel>
    {
        public CallDivertSetupPhonePage()
        {
            // Loads the page's XAML markup; named elements from the markup are unavailable until
            // this runs.
            InitializeComponent();
        }
    }
}
