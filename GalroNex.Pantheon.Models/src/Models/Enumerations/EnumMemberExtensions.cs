using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Models.Enumerations
{
    public static class EnumMemberExtensions
    {
        /// <summary>
        /// The value of the member's EnumMember attribute, or the member's name when it has none.
        /// </summary>
        public static string GetEnumMemberValue(this Enum value)
        {
            var name = value.ToString();
            var attribute = value.GetType().GetField(name)?.GetCustomAttribute<EnumMemberAttribute>();
            return attribute?.Value ?? name;
        }
    }
}
