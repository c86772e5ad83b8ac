/*
 * Supplies the page's data bindings as static properties, each returning a new Binding whose path
 * is resolved against the page's binding context.
 */
using Xamarin.Forms;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class MembershipDetailsPage : BaseContentPage<MembershipDetailsPageViewModel>
    {
        /// <summary>
        /// Expression-bodied, so every read builds a separate Binding; this dotted path walks
        /// through MembershipDetails and UsageThisMonth.
        /// </summary>
        static Binding CoworkingBinding
            => new Binding("MembershipDetails.UsageThisMonth.Coworking");

        static Binding MonthlyPriceBinding
            => new Binding("MembershipDetails.MonthlyPrice");

        static Binding FormattedPriceBinding
            => new Binding("MembershipDetails.FormattedPrice");

        static Binding AssignedToBinding
            => new Binding("MembershipDetails.AssignedTo");

        /// <summary>
        /// nameof ties these last two paths to view model member names, so a rename there updates
        /// them at compile time.
        /// </summary>
        static Binding CancelMembershipVisibleBinding
            => new Binding(nameof(MembershipDetailsPageViewModel.IsCancleMembershipButtonVisible));

        static Binding CancelMembershipCommandBinding
            => new Binding(nameof(MembershipDetailsPageViewModel.CancelMembershipCommand));
    }
}
