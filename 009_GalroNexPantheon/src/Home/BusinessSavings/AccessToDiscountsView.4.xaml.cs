using GalroNex.Pantheon.Common.Events;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Managers;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Dialogs;
using GalroNex.Pantheon.Models.Models.Benefits;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
	[XamlCompilation(XamlCompilationOptions.Compile)]

	public partial class AccessToDiscountsView : BaseContentView {

	}
}
