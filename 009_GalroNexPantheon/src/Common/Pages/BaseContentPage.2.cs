using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages
{
	/// <summary>
	/// Base content page.
	/// </summary>
	public class BaseContentPage<TViewModel> : BasePage where TViewModel : class
	{
		/// <summary>
		/// Gets the view model.
		/// </summary>
		/// <value>The view model.</value>
		public TViewModel VM => BindingContext as TViewModel;
	}
}
