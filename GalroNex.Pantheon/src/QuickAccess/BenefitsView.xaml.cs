/*
 * Code-behind for a Xamarin.Forms view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BenefitsView
	{
		public BenefitsView()
		{
			// Builds the XAML-declared elements; named ones are usable only after this.
			InitializeComponent();
		}
	}
}
