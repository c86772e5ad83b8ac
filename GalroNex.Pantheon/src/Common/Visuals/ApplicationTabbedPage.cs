/*
 * Tabbed page that, on Android, puts the tab bar at the bottom and sets the offscreen page limit
 * to 5. It also offers a bindable flag for hiding the bottom bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace GalroNex.Pantheon.Common.Visuals
{
	public class ApplicationTabbedPage : Xamarin.Forms.TabbedPage
	{
		public static readonly BindableProperty IsBottomNavigationBarHiddenProperty = BindableProperty.Create(
			nameof(IsBottomNavigationBarHidden),
			typeof(bool),
			typeof(ApplicationTabbedPage),
			false,
			BindingMode.OneWay);

		public ApplicationTabbedPage()
		{
			On<Xamarin.Forms.PlatformConfiguration.Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);
			On<Xamarin.Forms.PlatformConfiguration.Android>().SetOffscreenPageLimit(5);
		}

		public bool IsBottomNavigationBarHidden
		{
			get { return (bool)GetValue(IsBottomNavigationBarHiddenProperty); }
			set { SetValue(IsBottomNavigationBarHiddenProperty, value); }
		}

		/// <summary>
		/// Alias for BindingContext, so a view model can be read or set through an object-typed
		/// property.
		/// </summary>
		public object GenericViewModel
		{
			get => BindingContext;
			set => BindingContext = value;
		}
	}
}
