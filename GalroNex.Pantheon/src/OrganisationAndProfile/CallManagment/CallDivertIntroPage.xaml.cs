/*
 * Xamarin.Forms page whose view model type is CallDivertIntroPageViewModel, passed as
 * BaseContentPage's type argument; it adds no logic.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment
{
    using Common.Pages;
    using Core.ViewModels.OrganisationAndProfile.CallManagment;

    public sealed partial class CallDivertIntroPage : BaseContentPage<CallDivertIntroPageViewModel>
    {
        public CallDivertIntroPage()
        {
            // Loads the page's XAML; named controls from that markup stay null until this runs.
            InitializeComponent();
        }
    }
}
