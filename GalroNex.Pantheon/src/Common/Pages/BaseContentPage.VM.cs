using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages
{
	/// <summary>
	/// Base content page.
	/// </summary>
	public partial class BaseContentPage<T>
	{
		/// <summary>
		/// Gets the view model.
		/// </summary>
		/// <value>The view model.</value>
		public T VM => BindingContext as T;
	}
}
