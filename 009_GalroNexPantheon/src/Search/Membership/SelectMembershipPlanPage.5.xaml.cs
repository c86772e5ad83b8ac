using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models.Models.Members;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Models.Products.Enums;
using GalroNex.Pantheon.Models.Models.Products.Request;
using GalroNex.Pantheon.Models.Models.Products.Response;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Membership
{
    public partial class SelectMembershipPlanPage : BaseContentPage<SelectMembershipPlanPageViewModel>
    {
    }
}
