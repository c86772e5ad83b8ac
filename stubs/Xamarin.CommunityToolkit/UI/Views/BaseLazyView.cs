// Stand-in for Xamarin.CommunityToolkit's BaseLazyView (not served by any registry here): only the members this app calls.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    // A view whose content is built later, by LoadViewAsync.
    public abstract class BaseLazyView : ContentView, IDisposable
    {
        static readonly BindablePropertyKey isLoadedPropertyKey =
            BindableProperty.CreateReadOnly(nameof(IsLoaded), typeof(bool), typeof(BaseLazyView), false);

        public static readonly BindableProperty IsLoadedProperty = isLoadedPropertyKey.BindableProperty;

        public bool IsLoaded => (bool)GetValue(IsLoadedProperty);

        public abstract ValueTask LoadViewAsync();

        public void Dispose()
        {
            if (Content is IDisposable disposable)
                disposable.Dispose();
        }

        protected void SetIsLoaded(bool isLoaded) => SetValue(isLoadedPropertyKey, isLoaded);

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Content != null)
                Content.BindingContext = BindingContext;
        }
    }
}
