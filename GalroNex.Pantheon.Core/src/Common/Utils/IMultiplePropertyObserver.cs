using System.ComponentModel;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    /// <summary>
    /// Watches several objects' property changes, each with its own property names and action.
    /// </summary>
    public interface IMultiplePropertyObserver
    {
        bool AddSource<TINotifyPropertyChanged>(TINotifyPropertyChanged source, MultiplePropertyObserverInfo observerInfo) where TINotifyPropertyChanged : INotifyPropertyChanged;

        void Clear();
    }
}
