/*
 * Code-behind for a sealed Grid whose entire layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class TimeDisplayTemplate : Grid
    {
		public TimeDisplayTemplate ()
		{
			// Builds the elements declared in the XAML; without this call the grid stays empty.
			InitializeComponent ();
		}
	}
}
