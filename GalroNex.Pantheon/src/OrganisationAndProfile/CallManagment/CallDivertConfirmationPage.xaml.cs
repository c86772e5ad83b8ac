/*
 * Sealed page typed on CallDivertConfirmationPageViewModel through its generic base, with only a
 * constructor of its own.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment
{
	public sealed partial class CallDivertConfirmationPage : BaseContentPage<CallDivertConfirmationPageViewModel>
	{
		public CallDivertConfirmationPage()
		{
			// Builds the page's controls from its XAML markup, so they exist before anything uses
			// them.
			InitializeComponent();
		}
	}
}
