/*
 * Constructs the booking item view from its XAML markup, which is compiled at build time.
 */
using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.Forms.Xaml;

[assembly:XamlCompilation(XamlCompilationOptions.Compile)]
namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
	public sealed partial class BookingItemTemplate : BaseBookingItemTemplate
	{
		public BookingItemTemplate () => InitializeComponent();

		/// <summary>
		/// Pairs the given booking, unchanged, with a flag that is always true.
		/// </summary>
		private static (BookingItemModel, bool) ToSelectedEntry(BookingItemModel booking)
		{
			return (booking, true);
		}
	}
}
#pragma warning restore 1591
