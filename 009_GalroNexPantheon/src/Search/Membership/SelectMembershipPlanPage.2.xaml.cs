using Xamarin.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;

namespace GalroNex.Pantheon.Search.Membership
{
    public partial class SelectMembershipPlanPage : BaseContentPage<SelectMembershipPlanPageViewModel>
    {
    }
}
