using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class LinqExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }

        /// <summary>
        /// Converts a sequence to an ObservableRangeCollection
        /// </summary>
        /// <typeparam name="T">The collection type.</typeparam>
        /// <param name="source">The collection to convert.</param>
        /// <returns>A new instance of an Observable Collection</returns>
        public static ObservableRangeCollection<T> ToObservableRangeCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableRangeCollection<T>(source);
        }

        /// <summary>
        /// Null counts as empty. Any may start enumerating a lazy sequence.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                return true;
            }

            return !source.Any();
        }

        /// <summary>
        /// Removes only the first match. On a collection that is not a list, ElementAt walks from
        /// the start, so the loop is quadratic.
        /// </summary>
        public static bool Remove<T>(this ICollection<T> list, Predicate<T> predicate)
        {
            for (var i = 0; i < list.Count; i++)
            {
                if (predicate(list.ElementAt(i)))
                {
                    list.Remove(list.ElementAt(i));
                    return true;
                }
            }

            return false;
        }

        public static bool RemoveAll<T>(this ICollection<T> list, Predicate<T> predicate)
        {
            var result = false;
            for (var i = 0; i < list.Count; i++)
            {
                if (predicate(list.ElementAt(i)))
                {
                    result = true;
                    list.Remove(list.ElementAt(i));
                    // Re-checks the same position, because the following element moves into the
                    // removed slot.
                    i--;
                }
            }

            return result;
        }

        /// <summary>
        /// Updated the first existing element in the list that matches the Predicate
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="predicate"></param>
        /// <param name="newValue"></param>
        /// <returns>If a match is found and updated, returns true, otherwise false</returns>
        public static bool SingleUpdate<T>(this IList<T> source, Func<T, bool> predicate, T newValue)
        {
            // Unlike IsNullOrEmpty, a null source throws here.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            var found = source.FirstOrDefault(predicate);

            // For reference types, a matched null element reads as not found. For value types this
            // check never fires.
            if (found == null)
            {
                return false;
            }

            // Replaces the first position that IndexOf considers equal to the match.
            var index = source.IndexOf(found);

            if (index == -1)
            {
                return false;
            }

            source[index] = newValue;

            return true;
        }
    }
}
