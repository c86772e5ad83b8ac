/*
 * Builds the virtual office plan selection page from its compiled XAML, then gives it a newly
 * created view model of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SelectVirtualOfficePlanPage : Common.Pages.BaseContentPage<Core.ViewModels.Search.VirtualOffice.SelectVirtualOfficePlanPageViewModel>
	{
		public SelectVirtualOfficePlanPage()
		{
			InitializeComponent();

			// This is assigned after InitializeComponent, so the controls defined in XAML already
			// exist when the view model is set.
			ViewModel = new Core.ViewModels.Search.VirtualOffice.SelectVirtualOfficePlanPageViewModel();
		}
	}
}
