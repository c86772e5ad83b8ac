/*
 * Extends the grouped collection with a second per-group value, GroupSubItem, which only the
 * three-argument constructor sets; the other constructors leave it at its default.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public class GroupedObservableCollection<G, S, T> : GroupedObservableCollection<G, T>
    {
        public S GroupSubItem { get; set; }

        public GroupedObservableCollection() : base()
        {
        }

        public GroupedObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public GroupedObservableCollection(G groupItem, S groupSubItem, IEnumerable<T> items) : base(groupItem, items)
        {
            GroupSubItem = groupSubItem;
        }
    }
}
