/*
 * Reads the DescriptionAttribute text of an enum value by reflecting on the field named by
 * ToString. It returns null when there is no such attribute, and also when the value names no
 * single member, as with undefined numbers or combined flags.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            if (field == null)
            {
                return null;
            }

            var attribute = field.GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attribute != null ? attribute.Description : null;
        }
    }
}
