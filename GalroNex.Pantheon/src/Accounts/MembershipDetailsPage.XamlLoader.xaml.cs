/*
 * Builds the membership details page's visual content at runtime by loading the XAML resource tied
 * to this page type.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class MembershipDetailsPage : BaseContentPage<MembershipDetailsPageViewModel>
    {
        void __InitComponentRuntime()
        {
            // Looks up the XAML registered for this type and applies it to this page instance.
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(MembershipDetailsPage));
        }
    }
}
