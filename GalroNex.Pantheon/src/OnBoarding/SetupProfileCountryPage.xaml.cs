using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class SetupProfileCountryPage : BaseContentPage<SetupProfileCountryPageViewModel>
    {
        public SetupProfileCountryPage()
        {
            InitializeComponent();
        }
    }
}
