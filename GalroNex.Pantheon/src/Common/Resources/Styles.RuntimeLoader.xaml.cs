/*
 * Fills this resource dictionary by parsing its XAML file at runtime, with CS1591
 * missing-documentation warnings silenced around the class.
 */
#pragma warning disable CS1591

namespace GalroNex.Pantheon.Common.Resources {
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Common\\Resources\\Styles.xaml")]
	public sealed partial class Styles : global::Xamarin.Forms.ResourceDictionary {
		private void __InitComponentRuntime() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::GalroNex.Pantheon.Common.Resources.Styles));
		}
	}
}

#pragma warning restore CS1591
