/*
 * View contracts that expose the bound view model untyped, and typed through the generic
 * subinterface.
 */
namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IView
    {
        object GenericViewModel { get; set; }
    }

    public interface IView<TViewModel> : IView
    {
        TViewModel ViewModel { get; set; }
    }
}
