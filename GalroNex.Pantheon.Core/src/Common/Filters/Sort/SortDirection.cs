/*
 * Sort order with a translated title and a value that is either the ascending or the descending
 * resource. Oldest and Latest reuse those two values under different titles. Equality and hashing
 * use Value alone.
 */
using System;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Shared.Helpers;

namespace GalroNex.Pantheon.Core.Common.Filters.Sort
{
    public class SortDirection
    {
        /// <summary>
        /// Each access builds a new instance, so changing the title of one result never affects a
        /// later access.
        /// </summary>
        public static SortDirection Ascending =>
            new SortDirection {Title = Translator.Instance[Resx.Ascending], Value = Resx.ASC};

        public static SortDirection Descending =>
            new SortDirection {Title = Translator.Instance[Resx.Descending], Value = Resx.DESC};

        /// <summary>
        /// Same Value as Ascending, so Oldest.Equals(Ascending) is true and both hash alike.
        /// </summary>
        public static SortDirection Oldest =>
            new SortDirection {Title = Translator.Instance[Resx.Oldest], Value = Resx.ASC};

        public static SortDirection Latest =>
            new SortDirection {Title = Translator.Instance[Resx.Latest], Value = Resx.DESC};

        private SortDirection()
        {
        }

        public string Title { get; private set; }
        public string Value { get; private set; }

        public override bool Equals(object obj)
        {
            // A subclass instance never equals a base instance, because the runtime types must
            // match exactly.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            var sortDirection = (SortDirection) obj;
            return Value.Equals(sortDirection.Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Mutates this instance and returns it rather than a copy, so any holder of the same
        /// reference sees the new title.
        /// </summary>
        public SortDirection WithTitle(string newTitle)
        {
            Title = newTitle;

            return this;
        }
    }
}
