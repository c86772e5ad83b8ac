/*
 * Code-behind for a XAML page whose generic base page is given the membership purchase review view
 * model type; the constructor only runs the base constructor and loads the markup.
 */
namespace GalroNex.Pantheon.Search.Membership
{
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Core.ViewModels.Search.Membership;

    /// <summary>
    ///     Defines the <see cref="ReviewMembershipPurchasePage" />
    /// </summary>
    public partial class ReviewMembershipPurchasePage : BaseContentPage<ReviewMembershipPurchasePageViewModel>
    {
        public ReviewMembershipPurchasePage()
            : base()
        {
            // Builds the controls declared in the paired XAML file; without this call the page has
            // no content.
            this.InitializeComponent();
        }
    }
}
