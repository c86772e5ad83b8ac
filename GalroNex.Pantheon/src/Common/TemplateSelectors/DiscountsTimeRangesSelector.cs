/*
 * Picks the row template for a time-slot discount list: discounts flagged as custom ranges get the
 * custom template, other discounts the discount template, and any other item gets null.
 */
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class DiscountsTimeRangesSelector : DataTemplateSelector
    {
        public DataTemplate CustomTimeRangeTemplate { get; set; }
        public DataTemplate DiscountTimeRangeTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is TimeSlotDiscount discount)
            {
                return !discount.IsCustomTimeRange ? DiscountTimeRangeTemplate : CustomTimeRangeTemplate;
            }

            return null;
        }
    }
}
