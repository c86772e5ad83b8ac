/*
 * Checks a user context's permissions by name, in three forms: a single permission, all of
 * several, or any of several. Each returns false when the context is null, when it has no
 * permissions, or when no names are requested.
 */
using System.Linq;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class UserContextExtensions
    {
        public static bool HasPermission(this IUserContext userContext, string permission)
        {
            if (userContext is null || userContext.Permissions.IsNullOrEmpty() || permission.IsNullOrEmpty())
            {
                return false;
            }

            // Names are compared with ordinal, case-sensitive string equality.
            return userContext.Permissions.Any(c => c.Name == permission);
        }
        
        public static bool HasPermissions(this IUserContext userContext, params string[] permissions)
        {
            if (userContext is null || userContext.Permissions.IsNullOrEmpty() || permissions.IsNullOrEmpty())
            {
                return false;
            }

            // Every requested name must match a permission; requesting A and B with only A granted
            // gives false.
            return permissions.All(c => userContext.Permissions.Any(p => c == p.Name));
        }
        
        public static bool HasAnyPermission(this IUserContext userContext, params string[] permissions)
        {
            if (userContext is null || userContext.Permissions.IsNullOrEmpty() || permissions.IsNullOrEmpty())
            {
                return false;
            }

            // One match is enough, so the same request with only A granted gives true.
            return permissions.Any(c => userContext.Permissions.Any(p => c == p.Name));
        }
    }
}
