/*
 * Creates a view and binds it to a view model chosen by generic type, type name or Type.
 */
using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IViewFactory
    {
        IView<TViewModel> CreateAndBindView<TViewModel>();

        IView CreateAndBindView(string viewModelTypeName);
        
        IView CreateAndBindView(Type viewModelType);
    }
}
