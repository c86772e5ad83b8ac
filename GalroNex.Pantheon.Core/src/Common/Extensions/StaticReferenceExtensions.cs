/*
 * Finds the description of the first reference whose id equals the given id; a null or empty list,
 * a null id, or no match gives null.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class StaticReferenceExtensions
    {
        public static string GetDescriptionById(this IEnumerable<KeyReference> list, int? id)
        {
            if (list.IsNullOrEmpty() || !id.HasValue) return null;

            // With duplicate ids, the first in enumeration order wins.
            var item = list.FirstOrDefault(a => a.KeyReferenceId == id.Value);
            return item != null ? item.Description : null;
        }
    }
}
