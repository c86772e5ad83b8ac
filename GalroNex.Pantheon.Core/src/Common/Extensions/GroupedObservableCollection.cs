/*
 * Observable collection that also carries a group header value, so one instance can serve as a
 * single group in a grouped list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public class GroupedObservableCollection<G, T> : ObservableCollection<T>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private G _groupItem;

        /// <summary>
        /// Plain backing field with no change notification, so a header set after binding is not
        /// pushed to the view.
        /// </summary>
        public G GroupItem
        {
            get => _groupItem;
            set => _groupItem = value;
        }

        /// <summary>
        /// Returns this same collection, giving bindings a named path to the items.
        /// </summary>
        public ObservableCollection<T> GroupItems => this;

        public GroupedObservableCollection()
        {
        }

        public GroupedObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public GroupedObservableCollection(G groupItem, IEnumerable<T> items) : base(items)
        {
            GroupItem = groupItem;
        }
    }
}
