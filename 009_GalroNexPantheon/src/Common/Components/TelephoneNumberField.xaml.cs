using GalroNex.Pantheon.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class TelephoneNumberField : Grid
	{

	}
}
