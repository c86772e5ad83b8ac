/*
 * Lets a caller watch chosen properties on several INotifyPropertyChanged sources through one
 * shared handler. Each source is registered with an info object that names the properties and
 * holds a callback. The handler forwards a change only when its property name is in that list,
 * compared ignoring case. Clear detaches every source.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public sealed class MultiplePropertyObserver : IMultiplePropertyObserver
    {
        private readonly ConcurrentDictionary<INotifyPropertyChanged, MultiplePropertyObserverInfo> _taggedSourceAndInfoDictionary = new ConcurrentDictionary<INotifyPropertyChanged, MultiplePropertyObserverInfo>();

        public bool AddSource<TINotifyPropertyChanged>(TINotifyPropertyChanged source, MultiplePropertyObserverInfo observerInfo) where TINotifyPropertyChanged : INotifyPropertyChanged
        {
            // Subscribing only after a successful TryAdd means a source added twice keeps a single
            // handler, and the second call returns false.
            if (_taggedSourceAndInfoDictionary.TryAdd(source, observerInfo))
            {
                source.PropertyChanged += SourceOnPropertyChanged;
                return true;
            }

            return false;
        }

        public void Clear()
        {
            foreach (var taggedSourceAndInfoPair in _taggedSourceAndInfoDictionary)
            {
                taggedSourceAndInfoPair.Key.PropertyChanged -= SourceOnPropertyChanged;
                // The info objects belong to the callers, so an info reused after Clear needs its
                // callback set again.
                taggedSourceAndInfoPair.Value.OnPropertyChangedAction = null;
            }

            _taggedSourceAndInfoDictionary.Clear();
        }

        private void SourceOnPropertyChanged(object? sender, PropertyChangedEventArgs eventArgs)
        {
            if (_taggedSourceAndInfoDictionary.TryGetValue((INotifyPropertyChanged)sender!, out var observerInfo) &&
                observerInfo.PropertyNames.Exists(p => string.Equals(p, eventArgs.PropertyName, StringComparison.OrdinalIgnoreCase)))
            {
                observerInfo.OnPropertyChangedAction?.Invoke(observerInfo, eventArgs.PropertyName);
            }
        }
    }
}
