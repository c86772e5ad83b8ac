/*
 * Code-behind for a page whose generic base class is typed to the membership details view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class MembershipDetailsPage : BaseContentPage<MembershipDetailsPageViewModel>
    {
        /// <summary>
        /// Builds the controls declared in the page's XAML when the page is constructed.
        /// </summary>
        public MembershipDetailsPage() => InitializeComponent();
    }
}
