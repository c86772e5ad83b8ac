using GalroNex.Pantheon.Models.Models.Membership;
using Xamarin.Forms;

namespace GalroNex.Pantheon.QuickAccess.Components
{
    /// <summary>
    /// Extends the standard <see cref="DataTemplateSelector"/>.
    /// This class allows the potential to choose between several templates depending on the data bound.
    /// </summary>
    public sealed class MembershipItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MembershipItemTemplate { get; set; }

        public DataTemplate MembershipViewExpiredItemTemplate { get; set; }

        /// <summary>
        /// Only MembershipCardItemModel items get a template; any other item returns null, so the
        /// list has no layout to render for it.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // IsCta selects between the two properties; if the chosen property was never set, null
            // is returned.
            if(item is MembershipCardItemModel membershipCardItemModel)
                return membershipCardItemModel.IsCta == false
                    ? MembershipItemTemplate
                    : MembershipViewExpiredItemTemplate;

            return null;
        }
    }
}
