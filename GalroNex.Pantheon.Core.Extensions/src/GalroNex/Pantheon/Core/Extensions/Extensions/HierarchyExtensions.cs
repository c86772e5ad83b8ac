// Flattens a tree of items, given a selector for each item's children, into one sequence (each item before its children).
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class HierarchyExtensions
    {
        /// <summary>
        /// A null source or null children count as empty.
        /// </summary>
        public static IEnumerable<T> Flatten<T>(IEnumerable<T> source, Func<T, IEnumerable<T>> childrenSelector)
        {
            if (source == null)
            {
                yield break;
            }

            foreach (var item in source)
            {
                yield return item;

                foreach (var child in Flatten(childrenSelector(item), childrenSelector))
                {
                    yield return child;
                }
            }
        }
    }
}
