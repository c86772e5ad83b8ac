using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DiscountsTimeRangesView : Grid
    {
        /// <summary>
        /// Sets <see cref="ITimeSlotDiscount.IsEnabled"/> property based on <see cref="DiscountTypes"/> value.
        /// We need to do this because each <see cref="RadioButton"/> must have the same parent (in .xaml it's VerticalStackLayout) in order to apply selection logic between values.
        /// and we have multiple VerticalStackLayout associated with different <see cref="DiscountTypes"/>.
        /// This way we can listen the change of ONLY one Place (this method).
        /// We could also use a <see cref="TapGestureRecognizer"/> for each <see cref="StackLayout"/> but it caused issues with selection.
        /// </summary>
        private void RadioButtonGroup_CheckedChanged_1(object sender, CheckedChangedEventArgs e)
        {
            // Handles only the group whose BindingContext is a TimeSlotDiscount, and only the
            // event where a button became checked. The unchecked event fired by the same selection
            // change is skipped, so it never switches an option off.
            if (sender is not RadioButtonGroupView { BindingContext: TimeSlotDiscount discount } radioButtonGroup || e.Value == false)
                return;

            // Each case sets IsEnabled to true, because the case already matched the label. A
            // label outside these four leaves IsEnabled unchanged.
            switch (discount.DiscountTypeLabel)
            {
                // Label matching is by the enum member's name, so labels must equal those names
                // exactly, including case.
                case nameof(DiscountTypes.MANUAL):
                    discount.IsEnabled = discount.DiscountTypeLabel is nameof(DiscountTypes.MANUAL);
                    break;
                case nameof(DiscountTypes.ECONOMIC):
                    discount.IsEnabled = discount.DiscountTypeLabel is nameof(DiscountTypes.ECONOMIC);
                    break;
                case nameof(DiscountTypes.PREMIUM):
                    discount.IsEnabled = discount.DiscountTypeLabel is nameof(DiscountTypes.PREMIUM);
                    break;
                case nameof(DiscountTypes.SECONDARY):
                    discount.IsEnabled = discount.DiscountTypeLabel is nameof(DiscountTypes.SECONDARY);
                    break;
            }
        }
    }
}
