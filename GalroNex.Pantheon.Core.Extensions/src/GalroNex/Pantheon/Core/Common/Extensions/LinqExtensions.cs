using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Linq;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    /// <summary>
    /// Helpers for building observable lists and for removing or replacing list items by predicate.
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// Converts to observablecollection.
        /// </summary>
        /// <returns>The observable collection.</returns>
        /// <param name="source">The source.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
            => new ObservableCollection<T>(source);

        /// <summary>
        /// Converts to observablerangecollection.
        /// </summary>
        /// <returns>The observable range collection.</returns>
        /// <param name="source">The source.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static ObservableRangeCollection<T> ToObservableRangeCollection<T>(this IEnumerable<T> source)
            => new ObservableRangeCollection<T>(source);

        /// <summary>
        /// Determines whether this instance is null or empty the specified source.
        /// </summary>
        /// <returns><c>true</c> if this instance is null or empty the specified source; otherwise, <c>false</c>.</returns>
        /// <param name="source">The source.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) {
            if (source == null) 
                return true;
            // Any stops at the first element, so a lazy sequence is only started, not fully
            // walked.
            return !source.Any();
        }

        /// <summary>
        /// Remove the specified predicate.
        /// </summary>
        /// <param name="list">List.</param>
        /// <param name="predicate">Predicate.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static bool Remove<T>(this ICollection<T> list, Predicate<T> predicate)
        {
            // ElementAt on a plain ICollection may walk the sequence from the start on each call,
            // so large collections cost quadratic time.
            var count = 0;
            while (count < list.Count)
            {
                if (predicate(list.ElementAt(count)))
                {
                    // Removal is by value, so if an equal item sits earlier in the list, that one
                    // is removed instead of the matched position.
                    list.Remove(list.ElementAt(count));
                    // Only the first match is removed; call again to remove more.
                    return true;
                }
                count++;
            }
            return false;
        }

        /// <summary>
        /// Replaces the first element matching the predicate in an IList with the new value.
        /// If no element matches, nothing is updated.
        /// </summary>
        /// <param name="source">Source.</param>
        /// <param name="predicate">Predicate.</param>
        /// <param name="newValue">New value.</param>
        /// <returns><c>true</c>, if update was singled, <c>false</c> otherwise.</returns>
        /// <exception cref="ArgumentNullException">If the list is null an exception is thrown</exception>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static bool SingleUpdate<T>(this IList<T> source, Func<T, bool> predicate, T newValue)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            // A matching element that is itself null or default cannot be told apart from no
            // match, so it is never replaced.
            var item = source.FirstOrDefault(predicate);
            if (item == null)
                return false;

            // IndexOf uses equality, so with duplicates the first equal item is replaced, which
            // may differ from the one the predicate found.
            var index = source.IndexOf(item);
            if (index != -1)
            {
                source[index] = newValue;
                return true;
            }

            return false;
        }



    }
}
