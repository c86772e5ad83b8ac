using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Essential.Interfaces;
using GalroNex.Pantheon.Core.Diagnostics;

namespace GalroNex.Pantheon.Accounts.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OldCentresDefaultPaymentMethodView : StackLayout
	{
	}
}
