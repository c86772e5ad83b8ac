using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;

namespace GalroNex.Pantheon.Search.AddService
{
	/// <summary>
	/// Page for adding services.
	/// </summary>
	public sealed partial class AddServicePage : BaseContentPage<AddServicePageViewModel>
	{
	}
}
