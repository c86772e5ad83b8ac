/*
 * A Grid whose constructor builds its layout from the companion XAML.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Team.ItemTemplates
{
	public partial class SingleCompaniesTemplate : Grid
	{
		public SingleCompaniesTemplate()
		{
			// Creates the XAML-declared child views; they don't exist before this call.
			InitializeComponent();
		}
	}
}
