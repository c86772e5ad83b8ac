using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages
{
    /// <summary>
    /// A page bound to a view model of type T, without the navigation bar and containers of
    /// BaseContentPage.
    /// </summary>
    public class SimplifiedBaseContentPage<T> : ContentPage, IView<T>
        where T : class
    {
        public object GenericViewModel
        {
            get => BindingContext;
            set => BindingContext = value;
        }

        public T ViewModel
        {
            get => BindingContext as T;
            set => BindingContext = value;
        }
    }
}
