/*
 * Holds one fixed earliest date; it is static readonly because a DateTime cannot be a C# const.
 */
using System;

namespace GalroNex.Pantheon.Core.Consts
{
    public static class FilterDefaults
    {
        public static readonly DateTime MinimumDate = new DateTime(2013, 1, 1);
    }
}
