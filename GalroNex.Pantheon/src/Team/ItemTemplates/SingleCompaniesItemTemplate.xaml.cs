/*
 * Code-behind for a Grid subclass whose layout comes from paired XAML, compiled at build time.
 */
using GalroNex.Pantheon.Models.Models.Team;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team.ItemTemplates {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class SingleCompaniesItemTemplate : Grid {

		public SingleCompaniesItemTemplate() {
			// Builds the child views declared in the XAML, so the grid has no content without this
			// call.
			InitializeComponent();
		}
	}
}
