/*
 * Reads the text of a [Description] attribute on an enum member, returning null when there is no
 * matching field or attribute.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum value)
        {
        #pragma warning disable CS8602 // Dereference of a possibly null reference.
            // ToString gives the member name, so a combined flags value or an undefined number
            // finds no field and yields null.
            FieldInfo attribute = value.GetType().GetField(value.ToString());
            if(attribute == null)
                return null;
            DescriptionAttribute attributeDescription = (DescriptionAttribute)attribute.GetCustomAttribute(typeof(DescriptionAttribute));
        #pragma warning restore CS8602 // Dereference of a possibly null reference.
            return attributeDescription?.Description;
        }
    }
}
