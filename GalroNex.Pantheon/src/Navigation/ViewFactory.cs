/*
 * Creates a view together with its view model from the application container and binds them,
 * choosing the pair by a registration key string, by a view model type, or by a generic type
 * argument. Each overload opens a new resolution scope, resolves the view model and then the view
 * from it, and assigns the view model to the view before returning it. Resolution errors are sent
 * to telemetry and rethrown unchanged.
 */
using System;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using IWView = GalroNex.Pantheon.Core.Navigation.IView;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Navigation
{
    public sealed class ViewFactory : IViewFactory
    {
        private readonly ITelemetryService _telemetryService;
        public ViewFactory(ITelemetryService telemetryService)
        {
            _telemetryService = telemetryService;
        }
        
        /// <summary>
        /// The same string is the service key for both lookups: the view model is resolved as
        /// BaseViewModel and the view as IView under that key.
        /// </summary>
        public IWView CreateAndBindView(string viewModelTypeName)
        {
            try
            {
                // Resolving inside one scope lets the view and view model share scoped
                // dependencies; the scope is left open, so scoped services bound to the view stay
                // usable for its lifetime.
                var scope = ResolverContext.OpenScope(AppContainer.Instance);
                {
                    var viewModel = scope.Resolve<BaseViewModel>(viewModelTypeName);
                    var view = scope.Resolve<IWView>(viewModelTypeName);
                                    
                    view.GenericViewModel = viewModel;
                    return view;
                }
            }
            catch (Exception e)
            {
                _telemetryService.TrackError(e);
                throw;
            }
        }
        
        /// <summary>
        /// Resolves by type rather than key, using the default registrations of TViewModel and
        /// IView&lt;TViewModel&gt;, and sets the typed ViewModel property instead of
        /// GenericViewModel.
        /// </summary>
        public IView<TViewModel> CreateAndBindView<TViewModel>()
        {
            try
            {
                var scope = ResolverContext.OpenScope(AppContainer.Instance);
                {
                    var viewModel = scope.Resolve<TViewModel>();
                    var view = scope.Resolve<IView<TViewModel>>();
                                    
                    view.ViewModel = viewModel;
                    return view;
                }
            }
            catch (Exception e)
            {
                _telemetryService.TrackError(e);
                throw;
            }
        }
        
        /// <summary>
        /// The view model is resolved by its type but the view by the type's simple Name as key;
        /// for example, a type named LoginViewModel finds the view registered under
        /// "LoginViewModel". Namespaces are ignored, so two view model types with the same name map
        /// to the same view key.
        /// </summary>
        public IWView CreateAndBindView(Type viewModelType)
        {
            try
            {
                var scope = ResolverContext.OpenScope(AppContainer.Instance);
                {
                    var viewModel = scope.Resolve(viewModelType);
                    var view = scope.Resolve<IWView>(viewModelType.Name);
                                    
                    view.GenericViewModel = viewModel;
                    return view;
                }
            }
            catch (Exception e)
            {
                _telemetryService.TrackError(e);
                // A bare throw keeps the original exception and stack trace after telemetry has
                // recorded it.
                throw;
            }
        }
    }
}
