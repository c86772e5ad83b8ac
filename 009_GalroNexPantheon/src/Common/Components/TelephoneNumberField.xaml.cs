using GalroNex.Pantheon.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static GalroNex.Pantheon.Core.Common.Utils.MaskedParser.Definitions;

namespace GalroNex.Pantheon.Common.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class TelephoneNumberField : Grid
	{

	}
}
