using System;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Common.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Removes every item that matches the predicate.
        /// </summary>
        public static void Remove<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            foreach (var item in collection.Where(predicate).ToList())
            {
                collection.Remove(item);
            }
        }
    }
}
