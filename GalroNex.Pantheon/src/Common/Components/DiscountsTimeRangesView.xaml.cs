/*
 * Grid-based XAML view whose discount time slots, three time-selection commands and banner flag
 * are bindable properties for a parent page to bind. Each property reads and writes through
 * GetValue and SetValue, so values from bindings and from code share one store and raise
 * property-change notifications.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Models.Models.Workspace;

namespace GalroNex.Pantheon.Common.Components
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public sealed partial class DiscountsTimeRangesView : Grid
	{
		public DiscountsTimeRangesView()
		{
			InitializeComponent ();
		}

		public IEnumerable<TimeSlotDiscount> ItemsSource
		{
		    // A direct cast, so a stored value of another type throws InvalidCastException rather
		    // than yielding null.
		    get { return (IEnumerable<TimeSlotDiscount>)GetValue(ItemsSourceProperty); }
		    set { SetValue(ItemsSourceProperty, value); }
		}
		    
		public ICommand SelectStartTimeCommand
		{
			get => (ICommand)GetValue(SelectStartTimeCommandProperty);
			set => SetValue(SelectStartTimeCommandProperty, value);
		}
		         
		public ICommand SelectEndTimeCommand
		{
			get => (ICommand)GetValue(SelectEndTimeCommandProperty);
			set => SetValue(SelectEndTimeCommandProperty, value);
		}
		
		public ICommand DiscountTimeRangeSelectedItemChangedCommand
		{
			get => (ICommand)GetValue(DiscountTimeRangeSelectedItemChangedCommandProperty);
			set => SetValue(DiscountTimeRangeSelectedItemChangedCommandProperty, value);
		}

		public bool ShouldShowDiscountsBanner
		{
			get => (bool)GetValue(ShouldShowDiscountsBannerProperty);
			set => SetValue(ShouldShowDiscountsBannerProperty, value);
		}
	}
}
