using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalroNex.Pantheon.Core.Common.Extensions;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Represents a nested grouped collection structure.
    /// </summary>
    public sealed class NestedGroupedCollection<G, T>
    {
        #region Properties

        /// <summary>
        /// Gets a grouped collection header title.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Gets a nested grouped collection.
        /// </summary>
        public Collection<GroupedObservableCollection<G, T>> NestedGroupedItems { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NestedGroupedCollection{G, T}"/> class.
        /// </summary>
        /// <param name="header">Represents the header title.</param>
        /// <param name="groupedItems">Represents a grouped collection of items.</param>
        public NestedGroupedCollection(string header, IEnumerable<GroupedObservableCollection<G, T>> groupedItems)
        {
            Header = header;

            // The source sequence is enumerated once; a null sequence throws here.
            NestedGroupedItems = new Collection<GroupedObservableCollection<G, T>>();
            foreach (var group in groupedItems)
            {
                // Each group is wrapped in a new GroupedObservableCollection, so this list never
                // holds the caller's group objects.
                NestedGroupedItems.Add(new GroupedObservableCollection<G, T>(group.GroupItem, group.GroupItems));
            }
        }

        #endregion
    }
}
