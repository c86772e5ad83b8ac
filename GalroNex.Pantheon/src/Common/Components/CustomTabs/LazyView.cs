using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    /// <summary>
    /// Builds a T, which takes this view's binding context, the first time LoadView is called.
    /// </summary>
    public class LazyView<T> : ALazyView
        where T : View, new()
    {
        public override void LoadView()
        {
            if (IsLoaded)
            {
                return;
            }

            Content = new T();
            IsLoaded = true;
        }
    }
}
