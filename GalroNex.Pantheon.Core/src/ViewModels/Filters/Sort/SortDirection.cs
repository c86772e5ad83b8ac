/*
 * Provides sort directions with translated titles and only two values, asc and desc; equality and
 * hashing use Value alone, so Oldest equals Ascending and Latest equals Descending.
 */
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.Sort
{
    public sealed class SortDirection
    {
        public const string AscendingValue = "asc";
        public const string DescendingValue = "desc";

        /// <summary>
        /// Each access to these static properties builds a new instance, so WithTitle on one result
        /// never changes the title another caller gets.
        /// </summary>
        public static SortDirection Ascending => new SortDirection
        {
            Title = Translator.Instance[Translations.SortPagePopupVmAscendingSortDirectionTitle], Value = AscendingValue
        };

        public static SortDirection Descending => new SortDirection
        {
            Title = Translator.Instance[Translations.SortPagePopupVmDescendingSortDirectionTitle],
            Value = DescendingValue
        };

        public static SortDirection Oldest => new SortDirection
        {
            Title = Translator.Instance[Translations.SortPagePopupVmOldestSortDirectionTitle], Value = AscendingValue
        };

        public static SortDirection Latest => new SortDirection
        {
            Title = Translator.Instance[Translations.SortPagePopupVmLatestSortDirectionTitle],
            Value = DescendingValue
        };

        /// <summary>
        /// The private constructor limits instances to the four factories above.
        /// </summary>
        private SortDirection()
        {
        }

        public string Title { get; private set; }

        public string Value { get; private set; }

        public override bool Equals(object obj)
        {
            return obj is SortDirection sortDirection && Value.Equals(sortDirection.Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Overwrites the title in place and returns the same instance for chaining; equality is
        /// unaffected since it ignores Title.
        /// </summary>
        public SortDirection WithTitle(string newTitle)
        {
            Title = newTitle;
            return this;
        }
    }
}
