/*
 * Pairs a header value with a list of groups. The constructor rebuilds each incoming group as a
 * new GroupedObservableCollection<G, T> from its GroupItem and GroupItems, so a derived group
 * passed in, such as one carrying GroupSubItem, loses that extra value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalroNex.Pantheon.Core.Common.Extensions;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    public class NestedGroupedCollection<H, G, T>
    {
        public H Header { get; set; }
        public Collection<GroupedObservableCollection<G, T>> NestedGroupedItems { get; set; }

        public NestedGroupedCollection(
            H header,
            IEnumerable<GroupedObservableCollection<G, T>> groupedItems)
        {
            Header = header;
            NestedGroupedItems = new Collection<GroupedObservableCollection<G, T>>();

            foreach (var groupedObservableCollection in groupedItems)
            {
                NestedGroupedItems.Add(new GroupedObservableCollection<G, T>(groupedObservableCollection.GroupItem, groupedObservableCollection.GroupItems));
            }
        }
    }
}
