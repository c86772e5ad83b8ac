using System;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Navigation;
using DryIoc;
using Rg.Plugins.Popup.Pages;

namespace GalroNex.Pantheon.Navigation
{
    /// <summary>
    /// Builds a popup and its view model from one DryIoc scope opened on AppContainer.Instance. The
    /// scope is left open, so scoped services bound to the popup stay usable for its lifetime.
    /// </summary>
    public sealed class PopupFactory : IPopupFactory
    {
        public (PopupPage popupPage, TPopupViewModel popupViewModel) CreatePopupPageAndViewModel<TPopupViewModel>()
        {
            var scope = DryIoc.ResolverContext.OpenScope(AppContainer.Instance);
            {
                var viewModel = scope.Resolve<TPopupViewModel>();
                // The view is looked up by its view model type. A registration that is not a
                // PopupPage gives null here and leads to the exception below.
                var page = scope.Resolve<IPopupView<TPopupViewModel>>() as PopupPage;
                
                if (page != null)
                {
                    page.BindingContext = viewModel;
                    return (page, viewModel);
                }

                // Reached only when the resolved view is not a PopupPage. The view model has
                // already been resolved and is dropped.
                throw new TypeAccessException("View is not of type PopupPage");
            }
        }
    }
}
