/*
 * A Grid whose layout is loaded from its paired XAML markup on construction.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.Templates
{
    public partial class ScheduleTimeSlotDisabledTemplate : Grid
	{
		public ScheduleTimeSlotDisabledTemplate ()
		{
			// Named XAML elements stay null until this call returns.
			InitializeComponent ();
		}
	}
}
