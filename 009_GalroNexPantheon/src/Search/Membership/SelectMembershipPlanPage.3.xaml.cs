using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace GalroNex.Pantheon.Search.Membership
{
    public partial class SelectMembershipPlanPage : BaseContentPage<SelectMembershipPlanPageViewModel>
    {
        /// <summary>
        /// Code-behind for the membership plan page; the base page supplies the
        /// SelectMembershipPlanPageViewModel, so this constructor only builds the XAML.
        /// </summary>
        public SelectMembershipPlanPage()
        {
            // Must run first so that controls declared in XAML exist before any code touches them.
            InitializeComponent();
        }
    }
}
