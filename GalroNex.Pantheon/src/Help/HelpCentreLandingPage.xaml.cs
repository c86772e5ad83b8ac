using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Help;

namespace GalroNex.Pantheon.Help
{
    public sealed partial class HelpCentreLandingPage : BaseContentPage<HelpCentreLandingPageViewModel>
    {
        public HelpCentreLandingPage()
        {
            InitializeComponent();
        }
    }
}
