/*
 * Registers the bindable properties of a Grid-based view so that XAML or code can bind a sequence
 * of TimeSlotDiscount values, three ICommand values and a banner flag to it.
 */
using System.Collections.Generic;
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class DiscountsTimeRangesView : Grid
    {
        #region Bindable Properties Declarations

        /// <summary>
        /// The string name must match the property name used in bindings. With the default of null,
        /// the view holds no discount items until a source is bound.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource",
            typeof(IEnumerable<TimeSlotDiscount>), typeof(DiscountsTimeRangesView), null);

        /// <summary>
        /// Both time-selection commands default to null, so no command is attached unless one is
        /// bound.
        /// </summary>
        public static readonly BindableProperty SelectStartTimeCommandProperty = BindableProperty.Create("SelectStartTimeCommand",
            typeof(ICommand), typeof(DiscountsTimeRangesView), null);

        public static readonly BindableProperty SelectEndTimeCommandProperty = BindableProperty.Create("SelectEndTimeCommand",
            typeof(ICommand), typeof(DiscountsTimeRangesView), null);

        public static readonly BindableProperty DiscountTimeRangeSelectedItemChangedCommandProperty = BindableProperty.Create("DiscountTimeRangeSelectedItemChangedCommand",
            typeof(ICommand), typeof(DiscountsTimeRangesView), null);

        public static readonly BindableProperty ShouldShowDiscountsBannerProperty = BindableProperty.Create("ShouldShowDiscountsBanner",
            typeof(bool), typeof(DiscountsTimeRangesView), null);

        #endregion
    }
}
