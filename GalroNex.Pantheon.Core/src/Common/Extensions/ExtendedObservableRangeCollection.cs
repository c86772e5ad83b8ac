/*
 * Observable range collection that can tell bound views an item changed in place, by raising a
 * Replace event whose old and new item are the same object.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public sealed class
        ExtendedObservableRangeCollection<T> : ObservableRangeCollection<T>
    {
        public ExtendedObservableRangeCollection()
        {
        }

        public ExtendedObservableRangeCollection(IEnumerable<T> enumerable) : base(enumerable)
        {
        }

        public void RaiseItemUpdated(T item)
        {
            // IndexOf returns the first equal item's position, or -1 when the item is absent.
            var eventArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, item, IndexOf(item));
            OnCollectionChanged(eventArgs);
        }
    }
}
